/*
 * Holds the localized caption data for an exam-room edit screen. It keeps one caption string and
 * its LocalizeInfo, six tab-header captions, captions for the main screen's trash, OK, cancel and
 * display-name elements, and captions for the edit screen's title, OK and cancel. It is a plain
 * property bag with no logic: every property is a field-backed get/set that stores what it is
 * given and starts as null. Only LocalizeInfo is marked XmlIgnore, so XmlSerializer covers the
 * caption string and every CaptionData property but not the localize info.
 */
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
using System;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// 検査室データ
    /// </summary>
    public class ExamRoomView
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
            // Stored as given; nothing here keeps it consistent with LocalizeInfo, so callers must
            // set the two together.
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
            // Excluded from XML serialization, so after an object is read back with XmlSerializer
            // this stays null until code assigns it.
            get { return _localizeInfo; }
            set { _localizeInfo = value; }
        }

        /// <summary>
        /// 一次グループ定義
        /// </summary>
        private CaptionData _ExamRoomTabHeader1;

        /// <summary>
        /// 一次グループ定義
        /// </summary>
        public CaptionData ExamRoomTabHeader1
        {
            // The six tab-header properties are independent of one another. An unset header stays
            // null, and nothing here requires all six to be filled.
            get { return _ExamRoomTabHeader1; }
            set { _ExamRoomTabHeader1 = value; }
        }

        /// <summary>
        /// 二次グループ定義
        /// </summary>
        private CaptionData _ExamRoomTabHeader2;

        /// <summary>
        /// 二次グループ定義
        /// </summary>
        public CaptionData ExamRoomTabHeader2
        {
            // The header numbering exists only in the names; no collection or index ties the
            // headers together, so adding a seventh means adding a new field and property.
            get { return _ExamRoomTabHeader2; }
            set { _ExamRoomTabHeader2 = value; }
        }
        /// <summary>
        /// 三次グループ定義
        /// </summary>
        private CaptionData _ExamRoomTabHeader3;

        /// <summary>
        /// 三次グループ定義
        /// </summary>
        public CaptionData ExamRoomTabHeader3
        {
            get { return _ExamRoomTabHeader3; }
            set { _ExamRoomTabHeader3 = value; }
        }
        /// <summary>
        /// 四次グループ定義
        /// </summary>
        private CaptionData _ExamRoomTabHeader4;

        /// <summary>
        /// 四次グループ定義
        /// </summary>
        public CaptionData ExamRoomTabHeader4
        {
            get { return _ExamRoomTabHeader4; }
            set { _ExamRoomTabHeader4 = value; }
        }
        /// <summary>
        /// 五次グループ定義
        /// </summary>
        private CaptionData _ExamRoomTabHeader5;

        /// <summary>
        /// 五次グループ定義
        /// </summary>
        public CaptionData ExamRoomTabHeader5
        {
            get { return _ExamRoomTabHeader5; }
            set { _ExamRoomTabHeader5 = value; }
        }
        /// <summary>
        /// 六次グループ定義
        /// </summary>
        private CaptionData _ExamRoomTabHeader6;

        /// <summary>
        /// 六次グループ定義
        /// </summary>
        public CaptionData ExamRoomTabHeader6
        {
            get { return _ExamRoomTabHeader6; }
            set { _ExamRoomTabHeader6 = value; }
        }

        /// <summary>
        /// メイン画面削除定義
        /// </summary>
        private CaptionData _ExamRoomTrashButton;

        /// <summary>
        /// メイン画面削除定義
        /// </summary>
        public CaptionData ExamRoomTrashButton
        {
            // The main-screen captions start here. Unlike LocalizeInfo they carry no XmlIgnore and
            // so take part in XML serialization.
            get { return _ExamRoomTrashButton; }
            set { _ExamRoomTrashButton = value; }
        }

        /// <summary>
        /// メイン画面保存定義
        /// </summary>
        private CaptionData _ExamRoomMainScreenOKButton;

        /// <summary>
        /// メイン画面保存定義
        /// </summary>
        public CaptionData ExamRoomMainScreenOKButton
        {
            // The OK and cancel captions are separate properties, so either may be set or left
            // null on its own.
            get { return _ExamRoomMainScreenOKButton; }
            set { _ExamRoomMainScreenOKButton = value; }
        }

        /// <summary>
        /// メイン画面キャンセル定義
        /// </summary>
        private CaptionData _ExamRoomMainScreenCancelButton;

        /// <summary>
        /// メイン画面キャンセル定義
        /// </summary>
        public CaptionData ExamRoomMainScreenCancelButton
        {
            get { return _ExamRoomMainScreenCancelButton; }
            set { _ExamRoomMainScreenCancelButton = value; }
        }

        /// <summary>
        /// メイン画面タイル表示名定義
        /// </summary>
        private CaptionData _ExamRoomDisplayNameLabel;

        /// <summary>
        /// メイン画面タイル表示名定義
        /// </summary>
        public CaptionData ExamRoomDisplayNameLabel
        {
            // Caption for the display-name label on the main screen's tile, stored as passed with
            // no null check.
            get { return _ExamRoomDisplayNameLabel; }
            set { _ExamRoomDisplayNameLabel = value; }
        }

        /// <summary>
        /// 詳細画面タイトル定義
        /// </summary>
        private CaptionData _ExamRoomEditScreenTitle;

        /// <summary>
        /// 詳細画面タイトル定義
        /// </summary>
        public CaptionData ExamRoomEditScreenTitle
        {
            // The edit-screen captions follow, with their own OK and cancel pair alongside the
            // main-screen one.
            get { return _ExamRoomEditScreenTitle; }
            set { _ExamRoomEditScreenTitle = value; }
        }

        /// <summary>
        /// 詳細画面保存定義
        /// </summary>
        private CaptionData _ExamRoomEditScreenOKButton;

        /// <summary>
        /// 詳細画面保存定義
        /// </summary>
        public CaptionData ExamRoomEditScreenOKButton
        {
            get { return _ExamRoomEditScreenOKButton; }
            set { _ExamRoomEditScreenOKButton = value; }
        }

        /// <summary>
        /// 詳細画面キャンセル定義
        /// </summary>
        private CaptionData _ExamRoomEditScreenCancelButton;

        /// <summary>
        /// 詳細画面キャンセル定義
        /// </summary>
        public CaptionData ExamRoomEditScreenCancelButton
        {
            // Last of the edit-screen set; like the rest, reading it before any assignment yields
            // null.
            get { return _ExamRoomEditScreenCancelButton; }
            set { _ExamRoomEditScreenCancelButton = value; }
        }

    }
}
