namespace TSP_Testing
{
    /// <summary>
    /// Parametri evolucijske strategije koje bira parametriForm
    /// </summary>
    public class Parametri
    {
        public int VrstaAlgoritma; // indeks u listi strategija: 0 (1+1), 1 (p,q), 2 (p+q), 3 (p+1), 4 (p/2,q), 5 (p/2 + q)
        public int BrojaRoditelja;
        public int BrojDjece;
        public int VrstaMutacije; // 0 jednostavna, 1 gaussova, ostalo "kraći put"
        public short vrstaKrizanja; // 0 GX, 1 PMX, ostalo GSX
        public bool crtanjeRuta; // crtanje rute tijekom izvođenja

        public Parametri()
        {
            Default();
        }

        public Parametri(Parametri p)
        {
            VrstaAlgoritma = p.VrstaAlgoritma;
            BrojaRoditelja = p.BrojaRoditelja;
            BrojDjece = p.BrojDjece;
            VrstaMutacije = p.VrstaMutacije;
            vrstaKrizanja = p.vrstaKrizanja;
            crtanjeRuta = p.crtanjeRuta;
        }

        /// <summary>
        /// Vrijednosti koje prikazuje dizajn forme parametara: (p+q)-ES, 10 roditelja, 40 djece,
        /// mutacija "kraći put", križanje GX, crtanje uključeno.
        /// </summary>
        public void Default()
        {
            VrstaAlgoritma = 2;
            BrojaRoditelja = 10;
            BrojDjece = 40;
            VrstaMutacije = 2;
            vrstaKrizanja = 0;
            crtanjeRuta = true;
        }
    }
}
