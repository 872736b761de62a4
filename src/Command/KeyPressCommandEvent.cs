using System;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command
{
    /// <summary>
    /// KeyPress押下コマンド
    /// </summary>
    public delegate void KeyPress(Object param,InputClassification inputType, ref Boolean handled,Object cmdParm, int selLength);
}
