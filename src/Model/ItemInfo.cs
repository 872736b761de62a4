/*
 * Holds the layout and mode settings of one maintenance item and passes its page lifecycle calls
 * to an attached item view model. ItemInfo stores the parent's setting mode and layout type, plus
 * a column name and a caption for each of three detail levels, as plain get/set properties.
 * PreparePage, DeletePage, ValidatePage and ReflectPage each forward to the view model held in
 * _ItemViewModelInstance. That view model must therefore be assigned through ItemViewModelInstance
 * or RelativeItemViewModel before any of them is called.
 */
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Infos;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    #region Default IMaintenanceItemParent Implementation

	/// <summary>
	/// 既定の単一実装
	/// </summary>
    public class ItemInfo : PluginBaseViewInfo, IItemInfo
    {
		#region Property

		// < 明細レイアウト構成要素:最上位 > カラム名
		private string _LargeLevelID;
		// < 明細レイアウト構成要素:第二位 > カラム名
		private string _MiddleLevelID;
		// < 明細レイアウト構成要素:第三位 > カラム名
		private string _SmallLevelID;

        // < 明細レイアウト構成要素:最上位 > 表示名
        private string _LargeLevelCaption;
        // < 明細レイアウト構成要素:第二位 > 表示名
        private string _MiddleLevelCaption;
        // < 明細レイアウト構成要素:第三位 > 表示名
        private string _SmallLevelCaption;
		// 親の画面モード
		private SettingMode _Mode;
		// 親のレイアウトタイプ
		private LayoutType _Type;
		#endregion

		#region Attribute

		public SettingMode Mode
		{
			get { return _Mode; }
			set { _Mode = value; }
		}

		public LayoutType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		#region < 明細レイアウト構成要素 > カラム名

		/// <summary>
		/// Each level has an ID and a caption in separate fields; the setters store the value as
		/// given, with no check and no change notification.
		/// </summary>
		public string LargeLevelID
		{
			get { return _LargeLevelID; }
			set
			{
				_LargeLevelID = value;
			}
		}
		public string MiddleLevelID
		{
			get { return _MiddleLevelID; }
			set
            {
				_MiddleLevelID = value;
			}
		}
		public string SmallLevelID
		{
			get { return _SmallLevelID; }
			set { _SmallLevelID = value; }
		}
		#endregion

		#region < 明細レイアウト構成要素 > 表示名

		public string LargeLevelCaption
		{
			get { return _LargeLevelCaption; }
			set { _LargeLevelCaption = value; }
		}
		public string MiddleLevelCaption
		{
			get { return _MiddleLevelCaption; }
			set { _MiddleLevelCaption = value; }
		}
		public string SmallLevelCaption
		{
			get { return _SmallLevelCaption; }
			set { _SmallLevelCaption = value; }
		}
		#endregion

		#endregion


		#region Constructor
		/// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="instanceID">インスタンスID</param>
        public ItemInfo(uint instanceID) : base(instanceID) { }

		#endregion


		#region インターフェイスメソッド

		/// <summary>
		/// [1]ページ生成時
		/// </summary>
		public void PreparePage()
		{
			// Throws NullReferenceException when no view model has been assigned yet.
			_ItemViewModelInstance.PreparePage();
		}

		/// <summary>
		/// [2]ページ削除時
		/// </summary>
		public void DeletePage()
		{
			_ItemViewModelInstance.DeletePage();
		}

		/// <summary>
		/// [3]入力検証時
		/// </summary>
		/// <returns>true: 成功</returns>
		public bool ValidatePage()
		{
			// The result comes straight from the view model; true means the page passed
			// validation.
			return _ItemViewModelInstance.ValidatePage();
		}

        /// <summary>
        /// [4]ページ保存時
        /// </summary>
        /// <returns>true: 成功</returns>
        public bool ReflectPage()
        {
            return _ItemViewModelInstance.ReflectPage();
        }

		#endregion

		#region MVVM Relation

		/// <summary>
		/// Only stored and returned here; nothing in this class reads it.
		/// </summary>
		private Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IMaintenanceItem _Parent;
		public Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IMaintenanceItem Parent
		{
			get { return _Parent; }
			set { _Parent = value; }
		}

        private Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IItemViewModel _ItemViewModelInstance;
		public Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IItemViewModel ItemViewModelInstance
		{
			// Write-only. Both setters in this region share one field, so whichever is assigned
			// last receives the lifecycle calls.
			set { _ItemViewModelInstance = value; }
		}

        public Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IItemViewModel RelativeItemViewModel
		{
			set { _ItemViewModelInstance = value; }
		}
        #endregion
    }

    #endregion
}
