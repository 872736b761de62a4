namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// Trash Visibility status: 0 Collapsed, 1 Visible
    /// </summary>
    public enum ITEM_VISIBILITY
    {
        COLLAPLED = 0,
        VISIBLE = 1
    }
}
