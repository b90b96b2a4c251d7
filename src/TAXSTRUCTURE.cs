namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Tax structures: the form of TAXCODESETUP for the codes built "On Tax" of a base code, whose rate GetGST adds to their own.
    /// </summary>
    public partial class TAXSTRUCTURE : TAXCODESETUP
    {
        public TAXSTRUCTURE()
        {
            InitializeComponent();
            structure = true;
        }
    }
}
