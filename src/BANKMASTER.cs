namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Bank ledgers: the form of PARTYMASTER for the PCSNP_PARTYMASTER rows with PartyForm 'BankMaster'.
    /// </summary>
    public partial class BANKMASTER : PARTYMASTER
    {
        public BANKMASTER()
        {
            InitializeComponent();
            partyform = "BankMaster";
        }
    }
}
