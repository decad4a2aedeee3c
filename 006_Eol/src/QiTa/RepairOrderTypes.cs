namespace Eol.QiTa
{
    /// <summary>
    /// How RepairOrderForm shows an existing order.
    /// </summary>
    public enum FormMode
    {
        Edit
    }

    /// <summary>
    /// The step a repair order has reached (RepairOrderForm).
    /// </summary>
    public enum RepairStage
    {
    }
}
