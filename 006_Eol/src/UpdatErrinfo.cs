namespace Eol
{
    /// <summary>
    /// Reports a flash form's progress or error text to whoever opened it (the forms' `uperr` fields).
    /// </summary>
    public delegate void UpdatErrinfo(string msg);
}
