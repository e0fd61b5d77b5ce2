namespace FennoRel
{
    partial class DataGridViewControl
    {
        #region Component Designer generated code

        #endregion
    }
}
