/*
 * Holds a large and a middle unsigned level number for the ITargetLevelID contract. Both are plain
 * get/set properties with no validation, and each reads as 0 until it is set.
 */
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    public class TargetLevelID : ITargetLevelID
    {
        private uint _largeLevel;
        private uint _middleLevel;

        public uint LargeLevel
        {
            get
            {
                return _largeLevel;
            }

            set
            {
                _largeLevel = value;
            }
        }

        public uint MiddleLevel
        {
            get
            {
                return _middleLevel;
            }

            set
            {
                _middleLevel = value;
            }
        }
    }
}
