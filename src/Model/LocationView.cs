/*
 * Holds the localized caption data for a location edit screen. The members have the same layout as
 * ExamRoomView, with a Location prefix in place of ExamRoom: one caption string and its
 * LocalizeInfo, six tab headers, main-screen trash, OK, cancel and display-name captions, and
 * edit-screen title, OK and cancel captions. Every property is a field-backed get/set with no
 * validation, and each starts as null. Only LocalizeInfo carries XmlIgnore, so XmlSerializer
 * writes and reads everything except the localize info.
 */
using System;
using Dradevio.Consoles.DomainExtenders.Settings.PatientRegistration;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Views;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks;
using System.Xml;
using Dradevio.Platform.CommonResources.PluginBases;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// 部位データ
    /// </summary>
    public class LocationView
    {
        /// <summary>
        /// ローカライズ定義
        /// </summary>
        private String _caption;

        /// <summary>
        /// ローカライズ定義
        /// </summary>
        public String Caption
        {
            // Kept as a plain string with no check that it matches the LocalizeInfo assigned
            // below.
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// テキストに適用するローカライズ情報
        /// </summary>
        private LocalizeInfo _localizeInfo;

        /// <summary>
        /// テキストに適用するローカライズ情報
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public LocalizeInfo LocalizeInfo
        {
            // Skipped by XML serialization, so an instance read back with XmlSerializer has this
            // null until code sets it again.
            get { return _localizeInfo; }
            set { _localizeInfo = value; }
        }

        /// <summary>
        /// 一次グループ定義
        /// </summary>
        private CaptionData _LocationTabHeader1;

        /// <summary>
        /// 一次グループ定義
        /// </summary>
        public CaptionData LocationTabHeader1
        {
            // Each tab header is its own property; any of the six may remain null, and nothing
            // here counts how many are filled.
            get { return _LocationTabHeader1; }
            set { _LocationTabHeader1 = value; }
        }

        /// <summary>
        /// 二次グループ定義
        /// </summary>
        private CaptionData _LocationTabHeader2;

        /// <summary>
        /// 二次グループ定義
        /// </summary>
        public CaptionData LocationTabHeader2
        {
            // The number in each header name carries no index, so code that wants the headers in
            // order must read each property by name.
            get { return _LocationTabHeader2; }
            set { _LocationTabHeader2 = value; }
        }
        /// <summary>
        /// 三次グループ定義
        /// </summary>
        private CaptionData _LocationTabHeader3;

        /// <summary>
        /// 三次グループ定義
        /// </summary>
        public CaptionData LocationTabHeader3
        {
            get { return _LocationTabHeader3; }
            set { _LocationTabHeader3 = value; }
        }
        /// <summary>
        /// 四次グループ定義
        /// </summary>
        private CaptionData _LocationTabHeader4;

        /// <summary>
        /// 四次グループ定義
        /// </summary>
        public CaptionData LocationTabHeader4
        {
            get { return _LocationTabHeader4; }
            set { _LocationTabHeader4 = value; }
        }
        /// <summary>
        /// 五次グループ定義
        /// </summary>
        private CaptionData _LocationTabHeader5;

        /// <summary>
        /// 五次グループ定義
        /// </summary>
        public CaptionData LocationTabHeader5
        {
            get { return _LocationTabHeader5; }
            set { _LocationTabHeader5 = value; }
        }
        /// <summary>
        /// 六次グループ定義
        /// </summary>
        private CaptionData _LocationTabHeader6;

        /// <summary>
        /// 六次グループ定義
        /// </summary>
        public CaptionData LocationTabHeader6
        {
            get { return _LocationTabHeader6; }
            set { _LocationTabHeader6 = value; }
        }

        /// <summary>
        /// メイン画面削除定義
        /// </summary>
        private CaptionData _LocationTrashButton;

        /// <summary>
        /// メイン画面削除定義
        /// </summary>
        public CaptionData LocationTrashButton
        {
            // The trash caption is the first main-screen caption. Like the other CaptionData
            // members it is serialized, because it has no XmlIgnore.
            get { return _LocationTrashButton; }
            set { _LocationTrashButton = value; }
        }

        /// <summary>
        /// メイン画面保存定義
        /// </summary>
        private CaptionData _LocationMainScreenOKButton;

        /// <summary>
        /// メイン画面保存定義
        /// </summary>
        public CaptionData LocationMainScreenOKButton
        {
            // The OK and cancel captions for the main screen are stored separately, so setting one
            // leaves the other unchanged.
            get { return _LocationMainScreenOKButton; }
            set { _LocationMainScreenOKButton = value; }
        }

        /// <summary>
        /// メイン画面キャンセル定義
        /// </summary>
        private CaptionData _LocationMainScreenCancelButton;

        /// <summary>
        /// メイン画面キャンセル定義
        /// </summary>
        public CaptionData LocationMainScreenCancelButton
        {
            get { return _LocationMainScreenCancelButton; }
            set { _LocationMainScreenCancelButton = value; }
        }

        /// <summary>
        /// メイン画面タイル表示名定義
        /// </summary>
        private CaptionData _LocationDisplayNameLabel;

        /// <summary>
        /// メイン画面タイル表示名定義
        /// </summary>
        public CaptionData LocationDisplayNameLabel
        {
            // Caption for the tile's display-name label, assigned as given with no null check.
            get { return _LocationDisplayNameLabel; }
            set { _LocationDisplayNameLabel = value; }
        }

        /// <summary>
        /// 詳細画面タイトル定義
        /// </summary>
        private CaptionData _LocationEditScreenTitle;

        /// <summary>
        /// 詳細画面タイトル定義
        /// </summary>
        public CaptionData LocationEditScreenTitle
        {
            // The edit-screen captions begin with the title, followed by that screen's own OK and
            // cancel pair.
            get { return _LocationEditScreenTitle; }
            set { _LocationEditScreenTitle = value; }
        }

        /// <summary>
        /// 詳細画面保存定義
        /// </summary>
        private CaptionData _LocationEditScreenOKButton;

        /// <summary>
        /// 詳細画面保存定義
        /// </summary>
        public CaptionData LocationEditScreenOKButton
        {
            get { return _LocationEditScreenOKButton; }
            set { _LocationEditScreenOKButton = value; }
        }

        /// <summary>
        /// 詳細画面キャンセル定義
        /// </summary>
        private CaptionData _LocationEditScreenCancelButton;

        /// <summary>
        /// 詳細画面キャンセル定義
        /// </summary>
        public CaptionData LocationEditScreenCancelButton
        {
            // Final edit-screen caption; reading it before any assignment returns null, like every
            // property in this class.
            get { return _LocationEditScreenCancelButton; }
            set { _LocationEditScreenCancelButton = value; }
        }

    }
}
