/*
 * Holds the list of UserSelectItem entries shown in a list view. The backing list starts empty
 * rather than null, so callers can add to it straight away.
 */
using System.Collections.Generic;
using Dradevio.Consoles.DomainExtenders.Settings.PatientRegistration;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// 一覧表示データクラス
    /// </summary>
    public class DisplayValues
    {
        /// <summary>
        /// 一覧表示用情報
        /// </summary>
        public List<UserSelectItem> DisplayInfoList
        {
            get { return _displayInfoList; }
            // The setter replaces the whole list and accepts null, so a reader cannot assume the
            // list is non-null after a set.
            set { _displayInfoList = value; }
        }
        /// <summary>
        /// 一覧表示用情報
        /// </summary>
        private List<UserSelectItem> _displayInfoList = new List<UserSelectItem>();
    }
}
