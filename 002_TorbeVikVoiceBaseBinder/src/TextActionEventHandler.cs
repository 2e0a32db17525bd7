namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Delegát pro události helpery.
    /// </summary>
    /// <param name="Sender">Odesílatel do události.</param>
    /// <param name="e">Konkrétní argument do události.</param>
    public delegate void TextActionEventHandler(object Sender, TextActionEventArgs e);

    /// <summary>
    /// Delegát pro událost helperu při vkládání dat.
    /// </summary>
    /// <typeparam name="Pointer">Typ pro určení adresy v datech.</typeparam>
    /// <param name="Sender">Odesílatel do události.</param>
    /// <param name="e">Konkrétní argument do události.</param>
    public delegate void TextPasteActionEventHandler<Pointer>(object Sender, TextPasteActionEventArgs<Pointer> e);
}
