namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender {
    
    
    /// <summary>
    /// Used for setting control type
    /// </summary>
    public enum ControlTypeInfo {
        
        /// <summary>
        /// Controls the alphabet edit
        /// </summary>
        EditAbcType = 0,

        /// <summary>
        /// Controls the kana edit
        /// </summary>
        EditKanaType = 1,

        /// <summary>
        /// Controls the kanji edit
        /// </summary>
        EditKanjiType = 2,

        /// <summary>
        /// Controls the integer edit
        /// </summary>
        EditNumericIntType = 3,
        
        /// <summary>
        /// Controls the combobox
        /// </summary>
        ComboType = 4,

        /// <summary>
        /// Controls the Date
        /// </summary>
        DateType = 5,

        /// <summary>
        /// Controls the keyboard
        /// </summary>
        KeyboardType = 6,

        /// <summary>
        /// Controls the edit of all characters
        /// </summary>
        EditAll = 7,

        /// <summary>
        /// Controls the Time
        /// </summary>
        TimeType = 8,

        /// <summary>
        /// Controls the decimal edit
        /// </summary>
        EditNumericFloatType = 9,

        /// <summary>
        /// Controls the Patient Id
        /// </summary>
        PatientIdType = 10,
        /// <summary>
        /// Controls the blank area
        /// </summary>
        BlankType = 11
    }
}
