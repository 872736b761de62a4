/*
 * Acts as a maintenance-item domain extender for a tile-style edit menu. The constructor loads the
 * setting-mode list once from ItemInfoData. It then stamps every small-level item of the
 * Tile_Style/Edit layout with a prepared alternate request, so later GetItemInfo calls hand out
 * entries that are already prepared, filtered by mode and layout. GetItemView builds a view model
 * for each item and keeps both the item and its view model in lists for the life of the object.
 * AttachDomainModel must run before SettingCompleted, because it supplies the tile-style layout
 * interface that SettingCompleted calls.
 */
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Views;
using Dradevio.Platform.Frameworks.Creators;
using System;
using System.Collections.Generic;
using Dradevio.Platform.Frameworks;
using System.Linq;
using Dradevio.Platform.CommonResources.PluginBases;
using MaintenanceDomain = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using SettingMode = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.SettingMode;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    public partial class EditSelectMenuDomainExtenderModel : IMaintenanceItem, IDomainExtender
    {
        /// <summary>
        /// IDomainExtender 拡張ポイントIF
        /// </summary>
        private DomainExtenderBase _extenderBase;

        /// <summary>
        /// アイテム情報データクラス
        /// </summary>
        private ItemInfoData _ItemInfoData;

        /// <summary>
        /// アイテム表示データ
        /// </summary>
        private ItemViewData _ItemViewData;

        /// <summary>
        /// アイテム表示データ
        /// </summary>
        public ItemViewData ItemViewData
        {
            // Exposes the view data built at the end of the constructor. The setter lets callers
            // replace it, with no null check.
            get { return _ItemViewData; }
            set { _ItemViewData = value; }
        }

        /// <summary>
        /// アイテム情報(デフォルトパラメータ)リスト
        /// </summary>
        private List<SettingMode> _listSettingMode;

        /// <summary>
        /// 動的生成したItemInfoを保持するリスト
        /// </summary>
        private List<IItemInfo> ItemInfoList = null;

        /// <summary>
        /// 動的生成したItemViewModel保持するリスト
        /// </summary>
        private List<EditSelectMenuItemViewModel> ItemViewModelList = null;

        //アイテムレイアウトドメイン
        private ITileStyleLayoutManage TileStyleDoIf = null;

        /// <summary>
        /// Null until CreateDictionary runs; each call to CreateDictionary overwrites it with a
        /// fresh fetch.
        /// </summary>
        private ILocalizeDictionary _localizeDictionary = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="extenderBase"></param>
        public EditSelectMenuDomainExtenderModel(DomainExtenderBase extenderBase)
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-Constructor:Start", null);

            _extenderBase = extenderBase;

            // Both tracking lists start empty and only grow, gaining one entry each per
            // GetItemView call.
            ItemInfoList = new List<IItemInfo>();
            ItemViewModelList = new List<EditSelectMenuItemViewModel>();
            _ItemInfoData = new ItemInfoData();
            // The setting-mode list must be loaded here, before FormatSettingRequestMessage,
            // because that method walks this list and would hit a null reference otherwise.
            _listSettingMode = _ItemInfoData.GetItemInfo();

            //JSON形式のレイアウト情報を作成
            FormatSettingRequestMessage();

            // Built last, so ItemViewData is still null while the request data is being prepared;
            // nothing above reads it.
            _ItemViewData = new ItemViewData(extenderBase);
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-Constructor:End", null);
        }

        /// <summary>
        /// Creates a new view model for the given item, passing this model so the view model can
        /// reach it, and returns the view that the view model produces. Calling again with the same
        /// item builds another view model and adds both again, so the lists can hold duplicates.
        /// </summary>
        public PluginBaseView GetItemView(IItemInfo iteminfo)
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-GetItemView:Start", null);
            PluginBaseView itemView = null;

            //アイテムのViewModelを生成
            var model = new EditSelectMenuItemViewModel(iteminfo, this);

            //アイテムのビューを取得
            itemView = model.GetItemView();

            //生成したアイテム情報、ビューモデルを保持する
            ItemInfoList.Add(iteminfo);
            // Both entries are recorded only after GetItemView returns; if view creation throws,
            // neither list records the item.
            ItemViewModelList.Add(model);
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-GetItemView:End", null);
            return itemView;
        }

        /// <summary>
        /// Converts each preloaded entry's Mode and Type.Type values to the enums and keeps only
        /// those matching the requested pair. Asking for Tile_Style and Edit returns entries that
        /// FormatSettingRequestMessage has already filled. A new list is returned each call, and an
        /// unmatched pair yields an empty list rather than null.
        /// </summary>
        public List<SettingMode> GetItemInfo(MaintenanceDomain.SettingMode settingMode, MaintenanceDomain.LayoutType layoutType)
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-GetItemInfo:Start", null);
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-GetItemInfo:End", null);
            return _listSettingMode.Where(c => (MaintenanceDomain.SettingMode)Enum.ToObject(typeof(MaintenanceDomain.SettingMode), c.Mode) == settingMode && (MaintenanceDomain.LayoutType)Enum.ToObject(typeof(MaintenanceDomain.LayoutType), c.Type.Type) == layoutType).ToList();
        }

        /// <summary>
        /// ドメインモデル更新イベント登録メソッド
        /// </summary>
        /// <param name="domainModel">ドメインモデル</param>
        /// <returns>成否</returns>
        public bool AttachDomainModel(IDomainModel domainModel)
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-AttachDomainModel:Start", null);

            // The domain model is cast to IQuery, so a model that does not implement it throws
            // InvalidCastException. The returned layout interface is kept for SettingCompleted,
            // and true is returned whenever no exception occurs.
            TileStyleDoIf = ((IQuery)domainModel).QueryInterface<ITileStyleLayoutManage>();

            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-AttachDomainModel:End", null);
            return true;
        }

        /// <summary>
        /// ドメインモデル更新イベント解除メソッド
        /// </summary>
        /// <param name="domainModel">ドメインモデル</param>
        /// <returns>成否</returns>
        public bool DetachDomainModel(IDomainModel domainModel)
        {
            // Reports success without touching the stored layout interface, which stays set after
            // detaching.
            return true;
        }

        /// <summary>
        /// 要求サービスカテゴリ
        /// </summary>
        public Type[] GetRequireCategoryInterface()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-GetRequireCategoryInterface:Start", null);

            // Only one required category is listed: the maintenance-domain message interface.
            List<Type> requireCategory = new List<Type>();
            //設定メッセージインタフェース
            requireCategory.Add(typeof(IMaintenanceDomainMessageManageInterface));

            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-GetRequireCategoryInterface:Start", null);
            return requireCategory.ToArray();
        }

        /// <summary>
        /// ドメインエクステンダー が初期化済か
        /// </summary>
        /// <returns>表示ボリュームがある true:ある false:ない</returns>
        public bool HasPluginBaseView()
        {
            // Always returns false, whatever state the extender is in.
            return false;
        }

        /// <summary>
        /// レイアウト情報（JSON）用意
        /// </summary>
        private void FormatSettingRequestMessage()
        {
            // Walks the setting modes and acts only on the Tile_Style mode with the Edit layout.
            // For that pair it visits every large, middle and small level entry and overwrites the
            // small entry's alternate request switch and request data. Entries of other modes or
            // layouts are left untouched.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-FormatSettingRequestMessage:Start", null);

            foreach (SettingMode mode in _listSettingMode)
            {
                //タイルスタイルの編集レイアウトの時のみアイテム情報を編成
                if ((MaintenanceDomain.SettingMode)Enum.Parse(typeof(MaintenanceDomain.SettingMode), mode.Mode.ToString()) == MaintenanceDomain.SettingMode.Tile_Style &&
                    (MaintenanceDomain.LayoutType)Enum.Parse(typeof(MaintenanceDomain.LayoutType), mode.Type.Type.ToString()) == MaintenanceDomain.LayoutType.Edit)
                {
                    // Each level ID drops its first two characters, and the remainder is parsed as
                    // hexadecimal: "0x1A" becomes 26. An ID shorter than two characters, a non-hex
                    // digit or a value beyond uint range throws, which aborts the constructor.
                    foreach (var layout in mode.Type.ListLargeLevel)//一次グループのループ
                    {
                        //一次グループNOの16進数の0x表記をやめて10進数に変換
                        uint largelevel = Convert.ToUInt32(layout.LargeLevelID.Substring(2), 16);

                        // The middle ID is parsed once per middle group and reused for every small
                        // entry beneath it.
                        foreach (var spaceLayout in layout.MidLevelList)//二次列グループのループ
                        {
                            //二次列グループNOの16進数の0x表記をやめて10進数に変換
                            uint middlelevel = Convert.ToUInt32(spaceLayout.MiddleLevelID.Substring(2), 16);

                            foreach (var itemLayout in spaceLayout.SmallLevelList)//ｱｲﾃﾑ枠の個数分ループ
                            {
                                //アイテムNOの16進数の0x表記をやめて10進数に変換
                                uint smalllevel = Convert.ToUInt32(itemLayout.SmallLevelID.Substring(2), 16);

                                //現在保持している内容をリセット
                                itemLayout.SendAlternateRequest = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.SendAlternativeRequest.ON;

                                // The target ID names only the large level, with middle set to 0,
                                // while the select ID carries all three parsed levels. For
                                // example, IDs 0x02, 0x03 and 0x0A give a target of large 2 and a
                                // selection of 2, 3 and 10.
                                itemLayout.AlternateRequestData = new SettingRequestData()
                                {
                                    SettingMode = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.SettingMode.Tile_Style,
                                    LayoutType = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.LayoutType.Edit,
                                    TargetLevel = 1,
                                    TargetLevelID = new TargetLevelID()
                                    {
                                        LargeLevel = largelevel,
                                        MiddleLevel = 0
                                    },
                                    SelectLevel = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.SelectLevel.Small_Level,
                                    SelectLevelID = new SelectLevelID()
                                    {
                                        LargeLevel = largelevel,
                                        MiddleLevel = middlelevel,
                                        SmallLevel = smalllevel
                                    }
                                };
                            }
                        }
                    }
                }
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-FormatSettingRequestMessage:End", null);
        }

        /// <summary>
        /// Forwards completion, with the fixed arguments 1 and 1, to the layout interface stored by
        /// AttachDomainModel. If Attach has not run, the field is null and this call throws
        /// NullReferenceException.
        /// </summary>
        public void SettingCompleted()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-SettingCompleted:Start", null);

            TileStyleDoIf.SettingCompleted(1, 1);

            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuDomainExtenderModel-SettingCompleted:End", null);
        }

        /// <summary>
        /// Dictionaryを更新する
        /// </summary>
        public ILocalizeDictionary CreateDictionary()
        {
            // Fetches the dictionary again on every call and caches the latest result in the field
            // before returning it.
            _localizeDictionary = _extenderBase.GetLocalizeDictionary();
            return _localizeDictionary;
        }
    }
}
