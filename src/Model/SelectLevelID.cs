/*
 * Holds three unsigned level numbers (large, middle and small) for the ISelectLevelID contract.
 * Each is a plain get/set property over its own field, with no validation or change notification,
 * and each reads as 0 until it is set.
 */
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    public class SelectLevelID : ISelectLevelID
    {
        private uint _largeLevel;
        private uint _middleLevel;
        private uint _smallLevel;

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

        public uint SmallLevel
        {
            get
            {
                return _smallLevel;
            }

            set
            {
                _smallLevel = value;
            }
        }
    }
}
