/*
 * Carries a settings request for the ISettingRequestData contract: setting mode, layout type,
 * target level and its IDs, the large-level ID list, the middle-level ID entries and the selected
 * level with its IDs. Most members are plain get/set properties over fields. The exception is
 * TargetIDNum, which is derived from the layout type, the target level and the lists. The lists
 * and interface-typed fields start out null and are stored by reference, so later changes made
 * through a caller's list show up here.
 */
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using System.Collections.Generic;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    public  class SettingRequestData : ISettingRequestData
    {
        private SettingMode _settingMode;
        private LayoutType _layoutType;
        private int _targetLevel;
        private ITargetLevelID _targetLevelID;
        private List<uint> _listLargeLevelID;
        private List<IMiddleLevelID> _listMiddleLevelID;
        private SelectLevel _selectLevel;
        private ISelectLevelID _selectLevelID;

        public List<uint> LargeLevelID
        {
            get
            {
                return _listLargeLevelID;
            }

            set
            {
                _listLargeLevelID = value;
            }
        }

        public LayoutType LayoutType
        {
            get
            {
                return _layoutType;
            }

            set
            {
                _layoutType = value;
            }
        }

        public List<IMiddleLevelID> MiddleLevelID
        {
            get
            {
                return _listMiddleLevelID;
            }

            set
            {
                _listMiddleLevelID = value;
            }
        }

        public SelectLevel SelectLevel
        {
            get
            {
                return _selectLevel;
            }

            set
            {
                _selectLevel = value;
            }
        }

        public ISelectLevelID SelectLevelID
        {
            get
            {
                return _selectLevelID;
            }

            set
            {
                _selectLevelID = value;
            }
        }

        public SettingMode SettingMode
        {
            get
            {
                return _settingMode;
            }

            set
            {
                _settingMode = value;
            }
        }

        /// <summary>
        /// Counts the target IDs only for the Large layout. Target level 1 gives the number of
        /// large-level IDs, level 2 gives the number of middle-level entries, and anything else
        /// gives 0. For example, Large with level 2 and three middle entries returns 3.
        /// </summary>
        public int TargetIDNum
        {
            get
            {
                // In the two counted cases the matching list must already be set, because reading
                // Count on an unset list throws NullReferenceException.
                if (_layoutType == LayoutType.Large && _targetLevel == 1)
                    return _listLargeLevelID.Count;
                else if (_layoutType == LayoutType.Large && _targetLevel == 2)
                    return _listMiddleLevelID.Count;
                else
                    return 0;
            }
        }

        public int TargetLevel
        {
            get
            {
                return _targetLevel;
            }

            set
            {
                _targetLevel = value;
            }
        }

        public ITargetLevelID TargetLevelID
        {
            get
            {
                return _targetLevelID;
            }

            set
            {
                _targetLevelID = value;
            }
        }
    }
}
