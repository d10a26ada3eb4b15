/*
 * Builds a set of cities in one of three ways: clicks on the drawing panel, random generation, or
 * a text file of "x y" lines. It then runs a chosen evolutionary tour search on a background
 * thread and draws the shortest closed route found. Each city is stored twice, as a Point in tocke
 * and as a 5×5 rectangle in mousePath, and the Euclidean distance matrix is built from tocke in
 * that same order. The buttons are revealed step by step: cities, then parameters from
 * parametriForm, then START with a time limit. A run ends when timer1 fires after the chosen
 * number of seconds or when STOP is clicked. Both paths abort and join the thread, then show the
 * best tour and the elapsed time. RESET clears the cities so a new set can be built.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;

namespace TSP_Testing
{
    public partial class ITspForm : Form
    {
        /// <summary>
        /// Holds one rectangle per city. AddRectangle adds four points per rectangle, starting at
        /// its top-left corner, so city k's corner is PathPoints[k * 4] and PointCount / 4 is the
        /// number of cities.
        /// </summary>
        private GraphicsPath mousePath = new GraphicsPath();
        /// <summary>
        /// Read by CrtacaPloca_Paint: when true, the paint also draws the route in najbolji over
        /// the city squares.
        /// </summary>
        private Boolean crtajStazu = false;
        private double[][] udaljenosti;//matrica udaljenosti [n][n]
        private double[][] mat_vjer;//matrica vjerojatnosti mutacije [n][n]
        private int brGradova;//broj gradova
        /// <summary>
        /// Holds the city Points in the order that indexes the rows and columns of udaljenosti and
        /// the city numbers inside a chromosome.
        /// </summary>
        private ArrayList tocke; //
        /// <summary>
        /// This one object is handed to parametriForm and keeps the chosen algorithm, mutation,
        /// crossover, parent and child counts between runs.
        /// </summary>
        private Parametri parametri;
        private DateTime start;
        private DateTime stop;
        private TimeSpan interval;
        Algoritmi TSPAlg;//klasa koja predstavlja TSP Algoritam
        /// <summary>
        /// Shortest route seen so far in the current run. Only the algorithm thread replaces it;
        /// the paint handler and the end-of-run code read it.
        /// </summary>
        private Kromosom najbolji;//kromosom najbolje obilazne rute
        private Kromosom trenutni;
        /// <summary>
        /// The background thread running AlgoritamStart; timer1_Tick and bStop_Click abort and join
        /// it.
        /// </summary>
        private Thread pokreniAlgoritam;
        private System.ComponentModel.IContainer components = null;

        public ITspForm()
        {
            InitializeComponent();
            tocke = new ArrayList();
            parametri = new Parametri();
        }
        private void btUcitajUdaljenosti_Click(object sender, EventArgs e)
        {
            cbGenerirajGradove.Enabled = false;
            bUcitajUdaljenosti.Enabled = false;
            CrtacaPloca.Enabled = false;
            bGeneriraj.Enabled = false;
            // More than four path points means at least two clicked cities, so the clicked cities
            // are used; otherwise the distances come from a file.
            if (mousePath.PointCount > 4)
            {
                bSpremi.Visible = true;
                bSpremi.Enabled = true;
                // For example, three clicks give 12 path points and so brGradova = 3.
                brGradova = mousePath.PointCount / 4;

                udaljenosti = new double[brGradova][];
                for (int i = 0; i < brGradova; i++)
                {
                    udaljenosti[i] = new double[brGradova];
                }

                // Fills only the upper triangle and mirrors each value, so the matrix is
                // symmetric. For example, cities (0,0) and (3,4) get 5 in both [0][1] and [1][0].
                for (int i = 0; i < brGradova - 1; i++)//popunjavanje matrice udaljenosti
                {
                    Point t1 = (Point)tocke[i];
                    for (int j = i + 1; j < brGradova; j++)
                    {
                        Point t2 = (Point)tocke[j];
                        double s = (Math.Sqrt(Math.Pow(t1.X - t2.X, 2) + Math.Pow(t1.Y - t2.Y, 2)));
                        udaljenosti[i][j] = s;
                        udaljenosti[j][i] = s;
                    }
                    udaljenosti[i][i] = 0;
                }
            }
            else//ucitavanje iz datoteke
            {
                string[] p;
                OpenFileDialog ofd = new OpenFileDialog();
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    string filename = ofd.FileName;
                    try
                    {
                        using (StreamReader inputStream = new StreamReader(filename))
                        {
                            int maxSize = 0;
                            //Read line-by-line from this file.
                            string line;
                            // Each line must hold two integers separated by one space, x first and
                            // then y. A missing field or a non-number throws, and the catch below
                            // reports it.
                            while ((line = inputStream.ReadLine()) != null)
                            {
                                p = line.Split(' ');//split line upon spaces
                                // maxSize tracks the largest single coordinate in either axis; it
                                // decides whether the points must be shrunk to fit the 500-pixel
                                // panel.
                                if (maxSize < Math.Max(Convert.ToInt32(p[0]), Convert.ToInt32(p[1])))
                                {
                                    maxSize = Math.Max(Convert.ToInt32(p[0]), Convert.ToInt32(p[1]));
                                }
                                Point x = new Point(Convert.ToInt32(p[0]), Convert.ToInt32(p[1]));
                                tocke.Add(x);
                            }
                            brGradova = tocke.Count;
                            if (maxSize > 500)//crtanje tocaka na ploci za crtanje
                            {
                                // Divides by the smallest whole factor that brings maxSize to 500
                                // or below. For example, maxSize 1200 gives scale ceil(2.4) = 3,
                                // so (1200, 600) becomes (400, 200).
                                int scale = (int)Math.Ceiling((decimal)(maxSize) / 500);
                                for (int t3 = 0; t3 < brGradova; t3++)
                                {
                                    // Takes the head of the list, scales it and appends it at the
                                    // tail. After brGradova turns every point has been scaled
                                    // once, and the original order is kept.
                                    Point x2 = (Point)tocke[0];
                                    x2.X = (int)Math.Ceiling((decimal)x2.X / scale);
                                    x2.Y = (int)Math.Ceiling((decimal)x2.Y / scale);
                                    tocke.RemoveAt(0);
                                    tocke.Add(x2);
                                    Rectangle el = new Rectangle(x2.X, x2.Y, 5, 5);
                                    mousePath.AddRectangle(el);
                                    CrtacaPloca.Invalidate();
                                }
                            }
                            else
                                for (int t3 = 0; t3 < brGradova; t3++)
                                {
                                    Point x2 = (Point)tocke[t3];
                                    Rectangle el = new Rectangle(x2.X, x2.Y, 5, 5);
                                    mousePath.AddRectangle(el);
                                    CrtacaPloca.Invalidate();
                                }
                            // Same symmetric distance fill as the clicked-city branch, here using
                            // the loaded or scaled points, so distances are in panel pixels.
                            udaljenosti = new double[brGradova][];

                            for (int i = 0; i < brGradova; i++)
                            {
                                udaljenosti[i] = new double[brGradova];
                            }
                            for (int i = 0; i < brGradova - 1; i++)//popunjavanje matrice udaljenosti
                            {
                                Point t1 = (Point)tocke[i];
                                for (int j = i + 1; j < brGradova; j++)
                                {
                                    Point t2 = (Point)tocke[j];
                                    double s = (Math.Sqrt(Math.Pow(t1.X - t2.X, 2) + Math.Pow(t1.Y - t2.Y, 2)));
                                    udaljenosti[i][j] = s;
                                    udaljenosti[j][i] = s;
                                }
                                udaljenosti[i][i] = 0;
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        // On any read or parse error the message is shown and the method returns
                        // before the parameters button appears.
                        MessageBox.Show(this, ex.Message);
                        return;
                    }
                }
                else
                {
                    // Cancelling the file dialog gives back the choice between loading and
                    // generating cities.
                    bUcitajUdaljenosti.Enabled = true;
                    cbGenerirajGradove.Enabled = true;
                    return;
                }
            }
            // Parameters are offered only once the cities and their distances are in place.
            bParametri.Visible = true;
            bParametri.Enabled = true;
        }

        private void CrtacaPloca_Paint(object sender, PaintEventArgs e)
        {
            // Cities are always painted as filled blue squares from mousePath. The route is added
            // on top only while crtajStazu is set.
            Brush crtac = new SolidBrush(Color.Blue);
            e.Graphics.FillPath(crtac, mousePath);
            crtac.Dispose();
            if(crtajStazu)
            {
                Pen p = new Pen(Color.Violet);
                p.Width = 2;
                for(int i=0;i<brGradova;i++)
                {
                    // Joins the corners of consecutive cities in the chromosome order. The (i + 1)
                    // % brGradova index closes the tour, so with three cities the lines are 0-1,
                    // 1-2 and 2-0 of that order.
                    e.Graphics.DrawLine(p, mousePath.PathPoints[(int)najbolji.Chromosome[i] * 4], mousePath.PathPoints[(int)najbolji.Chromosome[(i + 1) % (brGradova)] * 4]);
                }
                p.Dispose();
            }
        }

        /// <summary>
        /// Each click adds one city, both to tocke and as a square at the cursor, and the panel is
        /// redrawn.
        /// </summary>
        private void CrtacaPloca_MouseUp(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            tocke.Add(p);
            Rectangle el = new Rectangle(e.X, e.Y, 5, 5);
            mousePath.AddRectangle(el);
            CrtacaPloca.Invalidate();
        }

        private void bParametri_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared parametri. The chosen values are copied back field by
            // field, and only when the dialog closes with OK.
            parametriForm parametriForma = new parametriForm(parametri);
            if (parametriForma.ShowDialog() == DialogResult.OK)
            {
                parametri.VrstaMutacije = parametriForma.Parametri.VrstaMutacije;
                bParametri.Enabled = false;
                cbGenerirajGradove.Enabled = false;
                //Vrsta i parametri algoritma
                parametri.VrstaAlgoritma = parametriForma.Parametri.VrstaAlgoritma;
                parametri.BrojaRoditelja = parametriForma.Parametri.BrojaRoditelja;
                parametri.BrojDjece = parametriForma.Parametri.BrojDjece;
                parametri.vrstaKrizanja = parametriForma.Parametri.vrstaKrizanja;
                parametri.crtanjeRuta = parametriForma.Parametri.crtanjeRuta;
                // The time limit and START appear only after parameters are confirmed.
                numericUpDown1.Visible = true;
                label1.Visible = true;
                numericUpDown1.Enabled = true;
                bStart.Visible = true;
                bStart.Enabled = true;
            }
        }

        private void cbGenerirajGradove_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box switches from loading to generating, so only one of the two ways of
            // getting cities is enabled at a time.
            if (cbGenerirajGradove.Checked)
            {
                nudBrojGradova.Visible = true;
                nudBrojGradova.Enabled = true;
                bGeneriraj.Visible = true;
                bGeneriraj.Enabled = true;
                bUcitajUdaljenosti.Enabled = false;
            }
            else
            {
                nudBrojGradova.Visible = false;
                nudBrojGradova.Enabled = false;
                bGeneriraj.Visible = false;
                bGeneriraj.Enabled = false;
                bUcitajUdaljenosti.Enabled = true;
            }
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = false;
            bStop.Visible = true;
            bStop.Enabled = true;
            bReset.Enabled = false;
            bGeneriraj.Enabled = false;
            bSpremi.Enabled = false;
            bStart.Enabled = false;
            labelGen.Text = "";
            labelVrijeme.Text = "";
            labelGen.Visible = true;
            labelVrijeme.Visible = true;
            crtajStazu = false;
            // numericUpDown1 holds seconds in the range 10 to 600, so the timer fires once after
            // 10,000 to 600,000 ms and ends the run.
            timer1.Interval = (int)(numericUpDown1.Value) * 1000;
            timer1.Start();
            pokreniAlgoritam = new Thread(AlgoritamStart);
            // As a background thread it does not keep the process alive after the form closes.
            pokreniAlgoritam.IsBackground = true;
            pokreniAlgoritam.Priority = ThreadPriority.Lowest;
            pokreniAlgoritam.Name = "TSP Algoritam";
            pokreniAlgoritam.Start();

        }
        /// <summary>
        /// Returns twice the normal density at x with standard deviation q: 2·exp(−x²/(2q²)) /
        /// (q·√(2π)). For example, x = 1 and q = 5 give 2·0.9802 / 12.533 ≈ 0.1564.
        /// </summary>
        private double normalna_razdioba(int x, int q)
        {
            double y = (-Math.Pow(x, 2) / (2 * Math.Pow(q, 2)));
            y = 2 * Math.Exp(y);
            double n = q * Math.Pow((2 * Math.PI), 0.5);
            y = y / n;
            return y;
        }
        /// <summary>
        /// Builds mat_vjer before each run; it is passed to every Algoritmi constructor. Only the
        /// first ceil(n/2) rows are filled, and row i has i + ceil(n/2) entries. The other rows
        /// stay zero.
        /// </summary>
        private void vjer_mutacija()
        {
            mat_vjer = new double[brGradova][];
            for (int i = 0; i < brGradova; i++)
            {
                mat_vjer[i] = new double[brGradova];
            }

            // For example, 5 cities give pol = 2.5 and polTemp = 3, so rows 0 to 2 get 3, 4 and 5
            // entries. The last row then reaches the final column exactly.
            decimal pol = Convert.ToDecimal(brGradova) / 2;
            int polTemp = Convert.ToInt32(Math.Ceiling(pol));

            for (int i = 0; i < polTemp; i++)
            {
                for (int j = 0; j < i + polTemp; j++)
                {
                    // Column j gets the weight for a step of j + 1 with a spread of 5, so shorter
                    // steps get larger weights.
                    mat_vjer[i][j] = normalna_razdioba(j + 1, 5);//koliko ce pomaknuti
                }
            }
            // Normalizes each filled row to sum to 1 and then turns it into a running total. For 4
            // cities, row 0 has weights 0.1564 and 0.1473 and becomes 0.515 and 1.0.
            for (int i = 0; i < polTemp; i++)
            {
                double suma = 0;
                for (int j = 0; j < i + polTemp; j++)
                {
                    suma += mat_vjer[i][j];
                }
                double pomak = Math.Pow(suma, -1);//1/suma
                suma = 0;

                for (int j = 0; j < i + polTemp; j++)
                {
                    mat_vjer[i][j] = pomak * mat_vjer[i][j] + suma;
                    suma = mat_vjer[i][j];
                }
            }
        }
        /// <summary>
        /// This runs on the background thread started by bStart_Click. Each case loops forever and
        /// ends only when timer1_Tick or bStop_Click aborts the thread, so the code after the
        /// switch runs only for an unknown VrstaAlgoritma. Its label updates and route repaints go
        /// through Invoke, so they run on the UI thread while this thread waits for them.
        /// </summary>
        private void AlgoritamStart()//izvodjenje odabranog algoritma
        {
            // Runs first because every case below passes mat_vjer to the Algoritmi constructor.
            vjer_mutacija();
            // The elapsed time shown at the end of the run is measured from this moment.
            start = DateTime.Now;
            int i;
            int brojac = 0;
            // One generator serves the crossover cut points in cases 4 and 5 and the random parent
            // pick in case 3.
            Random random = new Random();
            int r1, r2;
            int brojac_krizanja;
            switch (parametri.VrstaAlgoritma)
            {

                // Keeps a population of two: the best chromosome from selection and one mutant of
                // it.
                case 0:                             //Evolucijska podrška(1 roditelj 1 dijete)
                    TSPAlg = new Algoritmi(brGradova, 1, 1, 1, udaljenosti, mat_vjer);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    //dodavanje najbolje rjesenje za crtanje na kraju svake generacije
                    crtajStazu = true;
                    // Refresh runs on the UI thread and paints synchronously, so crtajStazu is set
                    // only for this one paint. Later ordinary repaints show only the city squares.
                    CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                    crtajStazu = false;
                    while (true)
                    {
                        trenutni = TSPAlg.nadjiNajboljeg();
                        // Only a strictly shorter route replaces najbolji; a route of equal length
                        // keeps the earlier one.
                        if (najbolji.DuljinaPuta > trenutni.DuljinaPuta)
                        {
                            najbolji = trenutni;//promjena najbolje rute                           
                            if (parametri.crtanjeRuta)
                                {    
                                crtajStazu = true;
                                CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                                crtajStazu = false;
                            }
                        }
                        brojac += 1;
                        ispisiGeneraciju(brojac);
                        // Each generation reads SortPop right after Selekcija and clears it at the
                        // end, so the indexes used below refer to the list Selekcija leaves.
                        TSPAlg.Selekcija();
                        TSPAlg.Populacija.Clear();
                        TSPAlg.Populacija.Add(TSPAlg.SortPop[0]);
                        TSPAlg.Populacija.Add(Mutiraj((Kromosom)TSPAlg.SortPop[0]));
                        TSPAlg.SortPop.Clear();
                    }

                // Each generation the population is made only of mutants of the selected parents,
                // capped at BrojDjece.
                case 1:     //Evolucijska podrška - roditelj mora biti prvi generiran(b roditelja, b djeca)
                    TSPAlg = new Algoritmi(brGradova, parametri.BrojaRoditelja, parametri.BrojaRoditelja, parametri.BrojDjece, udaljenosti, mat_vjer);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    //dodavanje najbolje rjesenje za crtanje na kraju svake generacije
                    crtajStazu = true;
                    CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                    crtajStazu = false;


                    while (true)
                    {
                        trenutni = TSPAlg.nadjiNajboljeg();
                        if (najbolji.DuljinaPuta > trenutni.DuljinaPuta)
                        {
                            najbolji = trenutni;//promjena najbolje rute                            
                            crtajStazu = true;
                            if (parametri.crtanjeRuta) CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                            crtajStazu = false;
                        }
                        brojac += 1;
                        ispisiGeneraciju(brojac);
                        TSPAlg.Selekcija();

                        TSPAlg.Populacija.Clear();

                        // Number of passes over the parents needed to reach BrojDjece. For
                        // example, 5 children from 2 parents give ceil(2.5) = 3 passes, and the
                        // count check stops the third pass after one child.
                        decimal temp = Convert.ToDecimal(parametri.BrojDjece) / Convert.ToDecimal(parametri.BrojaRoditelja);//broj djece za jednog rodtelja/kromosoma
                        int broj = Convert.ToInt32(Math.Ceiling(temp));
                        for (int j = 0; j < broj; j++)
                        {
                            for (i = 0; i < parametri.BrojaRoditelja; i++)
                            {
                                if (TSPAlg.Populacija.Count >= parametri.BrojDjece)//dovoljno djece je generirano
                                {
                                    break;
                                }
                                else
                                    TSPAlg.Populacija.Add(Mutiraj((Kromosom)TSPAlg.SortPop[i]));
                            }
                        }

                        TSPAlg.SortPop.Clear();
                    }

                // Like case 1, except the selected parents stay in the new population next to
                // their mutants.
                case 2://Savitljiva priroda -b roditelja b/x djece, najbolji od djeca i roditelja  
                    TSPAlg = new Algoritmi(brGradova, parametri.BrojaRoditelja, parametri.BrojaRoditelja, parametri.BrojDjece, udaljenosti, mat_vjer);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    //dodavanje najbolje rjesenje za crtanje na kraju svake generacije
                    crtajStazu = true;
                    CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                    crtajStazu = false;

                    while (true)
                    {
                        trenutni = TSPAlg.nadjiNajboljeg();
                        if (najbolji.DuljinaPuta > trenutni.DuljinaPuta)
                        {
                            najbolji = trenutni;//promjena najbolje rute                            
                            crtajStazu = true;
                            if (parametri.crtanjeRuta) CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                            crtajStazu = false;
                        }
                        brojac += 1;
                        ispisiGeneraciju(brojac);
                        crtajStazu = false;
                        TSPAlg.Selekcija();
                        TSPAlg.Populacija.Clear();

                        for (i = 0; i < parametri.BrojaRoditelja; i++)//roditelji se odmah upisuju u listu i cine djecu
                        {
                            TSPAlg.Populacija.Add(TSPAlg.SortPop[i]);
                        }
                        decimal temp = Convert.ToDecimal(parametri.BrojDjece) / Convert.ToDecimal(parametri.BrojaRoditelja);//broj djece za jednog rodtelja/kromosoma
                        int broj = Convert.ToInt32(Math.Ceiling(temp));
                        for (int j = 0; j < broj; j++)
                        {
                            for (i = 0; i < parametri.BrojaRoditelja; i++)
                            {
                                // The cap counts the parents already copied in, so the population
                                // grows to BrojaRoditelja + BrojDjece.
                                if (TSPAlg.Populacija.Count >= parametri.BrojaRoditelja + parametri.BrojDjece)//dovoljno djece je generirano
                                {
                                    break;
                                }
                                else
                                    TSPAlg.Populacija.Add(Mutiraj((Kromosom)TSPAlg.Populacija[i]));
                            }
                        }
                        TSPAlg.SortPop.Clear();
                    }

                // The new population is all selected parents plus a single mutant of one parent
                // picked at random.
                case 3://Evolucijska podrška saboljasanjem(b roditelja, najbi od djece i roditelja)

                    TSPAlg = new Algoritmi(brGradova, parametri.BrojaRoditelja, parametri.BrojaRoditelja, 1, udaljenosti, mat_vjer);//Kod algoritma evolucijske podrske morat cemo staviti broj djece na 1
                    najbolji = TSPAlg.nadjiNajboljeg();
                    //dodavanje najbolje rjesenje za crtanje na kraju svake generacije
                    crtajStazu = true;
                    CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                    crtajStazu = false;
                    while (true)
                    {
                        trenutni = TSPAlg.nadjiNajboljeg();
                        if (najbolji.DuljinaPuta > trenutni.DuljinaPuta)
                        {
                            najbolji = trenutni;//promjena najbolje rute                            
                            crtajStazu = true;
                            if (parametri.crtanjeRuta) CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                            crtajStazu = false;
                        }
                        brojac += 1;//povecanje brojaca za ispis
                        ispisiGeneraciju(brojac);
                        TSPAlg.Selekcija();
                        TSPAlg.Populacija.Clear();//reinicijalizacija populacije
                        for (i = 0; i < parametri.BrojaRoditelja; i++)//roditelji se odmah upisuju u listu i cine djecu
                        {
                            TSPAlg.Populacija.Add(TSPAlg.SortPop[i]);
                        }
                        // Next(n) returns 0 to n − 1, so any parent just copied into Populacija
                        // can be chosen.
                        int temp = random.Next(parametri.BrojaRoditelja);//random int <=(broj roditelja-1)
                        TSPAlg.Populacija.Add(Mutiraj((Kromosom)TSPAlg.Populacija[temp]));
                        TSPAlg.SortPop.Clear();//reinicijalizacija liste
                        crtajStazu = true;
                    }

                // Children come from crossover of each unordered pair of selected parents, up to
                // BrojDjece children per generation.
                case 4:  //Evolucijska podrška  - parovi: roditelja mi dijelimo u parove i icmeđu njh optimiramo poduzvod.
                    TSPAlg = new Algoritmi(brGradova, parametri.BrojaRoditelja, parametri.BrojaRoditelja, parametri.BrojDjece, udaljenosti, mat_vjer);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    //dodavanje najbolje rjesenje za crtanje na kraju svake generacije
                    crtajStazu = true;
                    CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                    crtajStazu = false;
                    // The crossover cut points are drawn once for the whole run and satisfy 0 <=
                    // r1 < r2 <= brGradova - 1, so with two cities r1 is 0 and r2 is 1.
                    r1 = random.Next(0, brGradova - 1);//random lokacije za izmjenu gena u karyomoset jeinke
                    do
                    {
                        r2 = random.Next(1, brGradova);
                    } while (r1 >= r2);
                    // n1 first holds the number of parent pairs, b(b − 1)/2, and then the number
                    // of passes over all pairs. For example, 4 parents give 6 pairs, and 10
                    // children give ceil(10/6) = 2 passes.
                    int n1 = Convert.ToInt32(Math.Ceiling((Convert.ToDouble(parametri.BrojaRoditelja) * Convert.ToDouble(parametri.BrojaRoditelja - 1)) / 2));
                    n1 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(parametri.BrojDjece) / Convert.ToDouble(n1)));

                    while (true)
                    {
                        trenutni = TSPAlg.nadjiNajboljeg();
                        if (najbolji.DuljinaPuta > trenutni.DuljinaPuta)
                        {
                            najbolji = trenutni;//promjena najbolje rute                            
                            crtajStazu = true;
                            if (parametri.crtanjeRuta) CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                            crtajStazu = false;

                        }
                        brojac += 1;
                        ispisiGeneraciju(brojac);

                        TSPAlg.Selekcija();

                        TSPAlg.Populacija.Clear();

                        for (int j = 0; j < n1; j++)
                        {
                            for (i = 0; i < (parametri.BrojaRoditelja - 1); i++)
                            {
                                for (brojac_krizanja = i + 1; brojac_krizanja < parametri.BrojaRoditelja; brojac_krizanja++)//brojka petlja kojoj se oziva zbog mog nacina i obvave matrice
                                {
                                    // The break leaves only the innermost loop. Once the cap is
                                    // reached, every later pair check hits this test and breaks at
                                    // once, so no more children are made.
                                    if (TSPAlg.Populacija.Count >= parametri.BrojDjece)//dovoljno djece je generirano                                                     
                                        break;
                                    else
                                    {
                                        try
                                        {
                                            // A failing crossover only shows a dialog. The loop
                                            // then tries the next pair, so one generation can show
                                            // many dialogs. The abort that ends the run is no failure.
                                            TSPAlg.Populacija.Add(this.Krizaj((Kromosom)TSPAlg.SortPop[i], (Kromosom)TSPAlg.SortPop[brojac_krizanja], parametri.vrstaKrizanja, r1, r2));
                                        }
                                        catch (Exception ex) when (!(ex is ThreadAbortException))
                                        {
                                            MessageBox.Show(ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }

                                }
                            }
                        }

                        TSPAlg.SortPop.Clear();
                    }

                // Like case 4, except the selected parents are copied in first and the cap becomes
                // BrojDjece + BrojaRoditelja.
                case 5://Savitljiva priroda - Parovi - Svi  roditelji se odmah upisuju u listu i cine djecu za razliku od problema 4

                    TSPAlg = new Algoritmi(brGradova, parametri.BrojaRoditelja, parametri.BrojaRoditelja, parametri.BrojDjece, udaljenosti, mat_vjer);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    //dodavanje najbolje rjesenje za crtanje na kraju svake generacije
                    crtajStazu = true;
                    CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                    crtajStazu = false;
                    // Cut points are drawn once per run in the same way as in case 4, with 0 <= r1
                    // < r2 <= brGradova − 1.
                    r1 = random.Next(0, brGradova - 1);//random lokacije
                    do
                    {
                        r2 = random.Next(1, brGradova);
                    } while (r1 >= r2);


                    // Same pair and pass count as in case 4. For example, 3 parents give 3 pairs,
                    // and 7 children give ceil(7/3) = 3 passes.
                    int n2 = Convert.ToInt32(Math.Ceiling((Convert.ToDouble(parametri.BrojaRoditelja) * Convert.ToDouble(parametri.BrojaRoditelja - 1)) / 2));//n2 - broj parova
                    n2 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(parametri.BrojDjece) / Convert.ToDouble(n2)));//broj djece za jedan par roditelja

                    while (true)
                    {
                        trenutni = TSPAlg.nadjiNajboljeg();
                        if (najbolji.DuljinaPuta > trenutni.DuljinaPuta)
                        {
                            najbolji = trenutni;//promjena najbolje rute                            
                            crtajStazu = true;
                            if (parametri.crtanjeRuta) CrtacaPloca.Invoke((MethodInvoker)CrtacaPloca.Refresh);
                            crtajStazu = false;
                        }
                        brojac += 1;
                        ispisiGeneraciju(brojac);
                        TSPAlg.Selekcija();
                        TSPAlg.Populacija.Clear();

                        for (i = 0; i < parametri.BrojaRoditelja; i++)//roditelji se odmah upisuju u listu i cine djecu
                        {
                            TSPAlg.Populacija.Add(TSPAlg.SortPop[i]);
                        }

                        for (int j = 0; j < n2; j++)
                        {
                            for (i = 0; i < (parametri.BrojaRoditelja - 1); i++)
                            {
                                for (brojac_krizanja = i + 1; brojac_krizanja < parametri.BrojaRoditelja; brojac_krizanja++)//brojka petlja kojoj se oziva zbog mog nacina i obvave matrice
                                {
                                    if (TSPAlg.Populacija.Count >= parametri.BrojDjece + parametri.BrojaRoditelja)//dovoljno djece je generirano                                       
                                        break;
                                    else
                                        TSPAlg.Populacija.Add(this.Krizaj((Kromosom)TSPAlg.SortPop[i], (Kromosom)TSPAlg.SortPop[brojac_krizanja], parametri.vrstaKrizanja, r1, r2));
                                }

                            }

                        }

                        TSPAlg.SortPop.Clear();
                    }
                default:
                    break;
            }
            // Marks the panel for a repaint, then sets the controls so the user can start again
            // with the same cities, change parameters or save.
            CrtacaPloca.Invalidate();
            crtajStazu = false;

            labelGen.Text = najbolji.ToString();
            stop = DateTime.Now;
            // Elapsed time runs from the start set at the top of this method.
            interval = stop - start;
            labelVrijeme.Text = "Vrijeme izvoðenja: " + interval.ToString();
            bStart.Enabled = true;
            bParametri.Enabled = true;
            crtajStazu = true;
            bSpremi.Enabled = true;
            bStop.Enabled = false;
            bReset.Enabled = true;

        }
        /// <summary>
        /// Shows the generation and the shortest length from the algorithm thread, on the UI thread.
        /// An update that arrives after timer1_Tick or bStop_Click has ended the run is dropped, so
        /// it cannot replace the result shown.
        /// </summary>
        private void ispisiGeneraciju(int brojac)
        {
            labelGen.Invoke((MethodInvoker)delegate { if (timer1.Enabled) labelGen.Text = "Generacija: " + brojac + ", " + "Najkraca staza: " + najbolji.DuljinaPuta.ToString(); });
        }
        /// <summary>
        /// Type 0 selects greedy crossover, type 1 selects partially matched crossover using the
        /// cut points t1 and t2, and any other value selects greedy subtour crossover.
        /// </summary>
        private Kromosom Krizaj(Kromosom rod1, Kromosom rod2, short tipKrizanja, int t1, int t2)
        {
            if (tipKrizanja == 0)
                return TSPAlg.GreedyCrossover(rod1, rod2);

            else if (tipKrizanja == 1)
                return TSPAlg.PartiallyMatchedCrossover(rod1, rod2, t1, t2);

            else
                return TSPAlg.GreedySubtourCrossover(rod1, rod2);


        }
        /// <summary>
        /// Mutation type 0 selects JednostavMutac, type 1 selects GaussovaMutacija, and any other
        /// value selects MutacijaKraciPut.
        /// </summary>
        private Kromosom Mutiraj(Kromosom dijete)
        {
            if (parametri.VrstaMutacije == 0)
            {
                return TSPAlg.JednostavMutac(dijete);
            }
            else if (parametri.VrstaMutacije == 1)
            {
                return TSPAlg.GaussovaMutacija(dijete);
            }
            else
                return TSPAlg.MutacijaKraciPut(dijete);
        }

        private void bGeneriraj_Click(object sender, EventArgs e)
        {
            bSpremi.Visible = true;
            bSpremi.Enabled = true;
            bGeneriraj.Enabled = false;
            CrtacaPloca.Enabled = false;
            bUcitajUdaljenosti.Enabled = false;
            
            // nudBrojGradova allows 2 to 1000 cities.
            brGradova = (int)nudBrojGradova.Value;
            Random random = new Random();

            for (int i = 0; i < brGradova; i++)
            {
                // Next(499) yields 0 to 498 for each axis, so every random city lies inside the
                // panel area used for drawing.
                Point x = new Point(random.Next(499), random.Next(499));
                tocke.Add(x);
                Rectangle el = new Rectangle(x.X, x.Y, 5, 5);
                mousePath.AddRectangle(el);
                CrtacaPloca.Invalidate();
            }
            bParametri.Visible = true;
            bParametri.Enabled = true;

            udaljenosti = new double[brGradova][];
            for (int i = 0; i < brGradova; i++)
            {
                udaljenosti[i] = new double[brGradova];
            }
            // Same symmetric Euclidean fill as the other two ways of getting cities, so all three
            // give the same kind of matrix.
            for (int i = 0; i < brGradova - 1; i++)//popunjavanje matrice udaljenosti
            {
                Point t1 = (Point)tocke[i];
                for (int j = i + 1; j < brGradova; j++)
                {
                    Point t2 = (Point)tocke[j];
                    double s = (Math.Sqrt(Math.Pow(t1.X - t2.X, 2) + Math.Pow(t1.Y - t2.Y, 2)));
                    udaljenosti[i][j] = s;
                    udaljenosti[j][i] = s;
                }
                udaljenosti[i][i] = 0;
            }
        }



        private void bSpremi_Click(object sender, EventArgs e)
        {
            string filename;
            SaveFileDialog sfd = new SaveFileDialog();
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                filename = sfd.FileName;
                try
                {
                    using (StreamWriter outputStream = new StreamWriter(filename))
                    {
                        //Write line-by-line to this file.
                        for (int i = 0; i < brGradova; i++)
                        {
                            Point koord = (Point)tocke[i];
                            // Writes one "x y" line per city, the format btUcitajUdaljenosti_Click
                            // reads back. Cities loaded and scaled from a file are saved with
                            // their scaled coordinates.
                            outputStream.WriteLine(Convert.ToString(koord.X) + " " + Convert.ToString(koord.Y));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
            }
            // Runs whether the dialog was confirmed or cancelled, so saving is offered once per
            // set of cities.
            CrtacaPloca.Enabled = false;
            bSpremi.Enabled = false;
        }

        private void bStop_Click(object sender, EventArgs e)
        {

            // Stopping the timer first makes timer1.Enabled false, so ispisiGeneraciju drops any
            // generation update still queued and the final result is not overwritten.
            timer1.Stop();
            bReset.Enabled = true;
            pokreniAlgoritam.Abort();
            // Waits for the algorithm thread to end before najbolji is shown and TSPAlg's lists
            // are cleared, so the thread no longer changes them.
            pokreniAlgoritam.Join();
            // With the flag left set, this repaint and every later one draw the best route until
            // RESET or a new START clears it.
            crtajStazu = true;
            CrtacaPloca.Invalidate();
            //ispis najbolje rute u labelu
            labelGen.Text = najbolji.ToString();
            stop = DateTime.Now;
            interval = stop - start;
            labelVrijeme.Text = "Vrijeme izvođenja: " + interval.ToString();
            TSPAlg.SortPop.Clear();
            TSPAlg.Populacija.Clear();
            bStop.Visible = false;
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            // Returns the form to its first state. Clearing mousePath and tocke removes every
            // city, so the next city source starts from an empty set.
            numericUpDown1.Enabled = true;
            bUcitajUdaljenosti.Enabled = true;
            bGeneriraj.Enabled = true;
            bStart.Visible = false;
            bStart.Enabled = false;
            bParametri.Visible = false;
            bStop.Visible = false;                  
            bSpremi.Enabled = false;
            cbGenerirajGradove.Enabled = true;
            mousePath.Reset();
            CrtacaPloca.Invalidate();
            crtajStazu = false;
            CrtacaPloca.Enabled = true;
            labelGen.Text = "";
            labelGen.Visible = false;
            labelVrijeme.Text = "";
            tocke.Clear();

        }

        /// <summary>
        /// The time limit has run out. This does the same as bStop_Click, and stopping the timer
        /// here also keeps the tick from firing again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            bReset.Enabled = true;
            // The thread is ended only here or in bStop_Click, since every algorithm case loops
            // without end.
            pokreniAlgoritam.Abort();
            pokreniAlgoritam.Join();
            crtajStazu = true;
            CrtacaPloca.Invalidate();
            //ispis najbolje rute u labelu
            labelGen.Text = najbolji.ToString();
            stop = DateTime.Now;
            interval = stop - start;
            labelVrijeme.Text = "Vrijeme izvođenja: " + interval.ToString();
            TSPAlg.SortPop.Clear();
            TSPAlg.Populacija.Clear();
            bStop.Visible = false;
        }
    }
}
