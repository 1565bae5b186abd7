/*
 * Holds one user record in plain fields (login, name with titles before and after it, password and
 * two flags), which the parameterless constructor fills with defaults.
 */
namespace SkladEvidence
{
    class ClsUzivatel
    {
        internal int iId;
        internal string sLogin;
        internal string sPrijmeni;
        internal string sJmeno;
        internal string sTitulPredJmenem;
        internal string sTitulZaJmenem;
        internal string sHeslo;
        internal bool bAdmin;
        internal bool bStanice;

        internal ClsUzivatel()
        {
            // The id starts at -1, and each string field starts empty rather than null.
            this.iId = -1;
            this.sLogin = this.sPrijmeni = this.sJmeno = this.sTitulPredJmenem = this.sTitulZaJmenem = this.sHeslo = "";
            this.bAdmin = this.bStanice = false;
        }

    }
}
