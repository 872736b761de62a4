namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender
{
    /// <summary>
    /// 入力内容区分
    /// </summary>
    public enum InputClassification
    {
        /// <summary>
        /// KeyDown
        /// </summary>
        KeyDown,//default = 0
        /// <summary>
        /// テキスト入力
        /// </summary>
        Textinput,//1
        /// <summary>
        /// 貼り付け
        /// </summary>
        Pasteinput//2
    }
}
