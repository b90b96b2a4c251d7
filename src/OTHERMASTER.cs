namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Other ledgers: the form of PARTYMASTER for the PCSNP_PARTYMASTER rows with PartyForm 'OtherMaster'.
    /// </summary>
    public partial class OTHERMASTER : PARTYMASTER
    {
        public OTHERMASTER()
        {
            InitializeComponent();
            partyform = "OtherMaster";
        }
    }
}
