/*
 * Drives the ITspForm window and its parameter dialog by calling their event handlers, with Ui
 * answering dialogs and file pickers and reading members by name. Cities come from generation,
 * mouse clicks or a text file. Each way must leave a distance matrix equal to the Euclidean
 * distances and show the parameters button. Parameter choices are traced into Parametri and
 * through RESET. The last facts start real runs on a worker and pump messages until labels change,
 * then check the shown result, the drawn route and STOP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TSP_Testing;
using Xunit;

public class ITspFormTests
{
    /// <summary>
    /// Reference distance in pixels: (10,10) to (40,50) gives sqrt(900 + 1600) = 50.
    /// </summary>
    static double Udaljenost(Point a, Point b)
    {
        return Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
    }

    static Point[] Tocke(ITspForm f)
    {
        // tocke holds boxed Points; an array lets the asserts compare them by value.
        return Ui.Get<ArrayList>(f, "tocke").Cast<Point>().ToArray();
    }

    /// <summary>The distance matrix holds the distance between every two cities.</summary>
    static void MatricaOdgovara(ITspForm f)
    {
        var t = Tocke(f);
        var udaljenosti = Ui.Get<double[][]>(f, "udaljenosti");
        // Sizes are compared first, so a missing row fails here and not as an index error below.
        Assert.Equal(t.Length, udaljenosti.Length);
        for (int i = 0; i < t.Length; i++)
            for (int j = 0; j < t.Length; j++)
                Assert.Equal(Udaljenost(t[i], t[j]), udaljenosti[i][j], 9);
    }

    [Fact]
    public void MainOpensTheMainWindow()
    {
        Form shown = null;
        // The handler keeps the first form shown and closes it, so the entry point can return.
        Ui.Answer(f => { shown = f; f.Close(); });
        // A null argument list only fits an entry point without parameters.
        typeof(ITspForm).Assembly.EntryPoint.Invoke(null, null);
        Assert.IsType<ITspForm>(shown);
        Assert.Equal("TSP", shown.Text);
        Assert.True(Ui.Get<Panel>(shown, "CrtacaPloca").Visible);
    }

    [Fact]
    public void GenerirajMakesTheChosenNumberOfCities()
    {
        using (var f = Ui.WithCities(30))
        {
            Assert.Equal(30, Tocke(f).Length);
            // The path holds four points per city, so 30 cities give 120.
            Assert.Equal(30 * 4, Ui.Get<GraphicsPath>(f, "mousePath").PointCount);
            MatricaOdgovara(f);
        }
    }

    [Fact]
    public void ClickedCitiesAreTakenByUcitajUdaljenosti()
    {
        using (var f = Ui.Shown())
        {
            // Three left clicks at known spots; the first two are 50 apart, which the matrix check
            // below expects.
            foreach (var p in new[] { new Point(10, 10), new Point(40, 50), new Point(100, 10) })
                Ui.Click(f, "CrtacaPloca_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            // No file is answered here, so the matrix is built from the clicked cities.
            Ui.Click(f, "btUcitajUdaljenosti_Click");
            Assert.Equal(3, Ui.Get<int>(f, "brGradova"));
            Assert.Equal(50, Ui.Get<double[][]>(f, "udaljenosti")[0][1], 9);
            MatricaOdgovara(f);
            Assert.True(Ui.Get<Button>(f, "bParametri").Visible);
        }
    }

    [Fact]
    public void CityFileIsLoadedScaledAndABadLineIsAnsweredByAMessage()
    {
        string dobra = Path.GetTempFileName(), losa = Path.GetTempFileName();
        // Expected points in this file are a third of each coordinate, rounded up: 100/3 = 33.3
        // gives 34, 50/3 = 16.7 gives 17.
        File.WriteAllText(dobra, "1200 900\n100 50\n30 600\n");
        // The second line is not numeric; it must bring a message box and leave no matrix.
        File.WriteAllText(losa, "10 20\nx y\n");
        using (var f = Ui.Shown())
        {
            Ui.AnswerFile(dobra);
            Ui.Click(f, "btUcitajUdaljenosti_Click");
            Assert.Equal(new[] { new Point(400, 300), new Point(34, 17), new Point(10, 200) }, Tocke(f));
            Assert.Equal(3, Ui.Get<int>(f, "brGradova"));
            MatricaOdgovara(f);
            Assert.True(Ui.Get<Button>(f, "bParametri").Visible);
        }
        using (var f = Ui.Shown())
        {
            Form poruka = null;
            Ui.AnswerFile(losa);
            Ui.Answer(d => { poruka = d; d.Close(); });
            Ui.Click(f, "btUcitajUdaljenosti_Click");
            Assert.Contains("MessageBox", poruka.GetType().Name);
            Assert.False(Ui.Get<Button>(f, "bParametri").Visible, "no run without a distance matrix");
        }
        using (var f = Ui.Shown())
        {
            // With no cities and the file dialog closed, nothing loads and the load button stays
            // enabled for another try.
            Ui.Answer(d => d.Close());
            Ui.Click(f, "btUcitajUdaljenosti_Click");
            Assert.False(Ui.Get<Button>(f, "bParametri").Visible, "no run without a distance matrix");
            Assert.True(Ui.Get<Button>(f, "bUcitajUdaljenosti").Enabled);
        }
    }

    [Fact]
    public void SpremiGradoveWritesTheCitiesInTheLoadedFormat()
    {
        string datoteka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        Point[] spremljene;
        using (var f = Ui.WithCities(5))
        {
            spremljene = Tocke(f);
            Ui.AnswerFile(datoteka);
            Ui.Click(f, "bSpremi_Click");
        }
        // One "X Y" line per city, in order. Reloading below proves the loader reads this format
        // and that these points come back unscaled.
        Assert.Equal(spremljene.Select(p => p.X + " " + p.Y), File.ReadAllLines(datoteka));
        using (var f = Ui.Shown())
        {
            Ui.AnswerFile(datoteka);
            Ui.Click(f, "btUcitajUdaljenosti_Click");
            Assert.Equal(spremljene, Tocke(f));
        }
    }

    [Fact]
    public void ResetClearsTheCities()
    {
        using (var f = Ui.WithCities(5))
        {
            Ui.Click(f, "bReset_Click");
            Assert.Empty(Tocke(f));
            // RESET empties the city list and the mouse path together.
            Assert.Equal(0, Ui.Get<GraphicsPath>(f, "mousePath").PointCount);
            Assert.True(Ui.Get<Button>(f, "bUcitajUdaljenosti").Enabled);
        }
    }

    [Fact]
    public void ParameterDialogChoicesReachTheRun()
    {
        using (var f = Ui.WithCities(5))
        {
            var p = Ui.ChooseParams(f, d =>
            {
                Ui.Get<ComboBox>(d, "cbVrstaStrateg").SelectedIndex = 4;
                Ui.Get<RadioButton>(d, "rbMutNormal").Checked = true;
                Ui.Get<RadioButton>(d, "rbKrizanjePMX").Checked = true;
                Ui.Get<CheckBox>(d, "checkBox1").Checked = false;
                Ui.Get<NumericUpDown>(d, "nudBrojRoditelja").Value = 3;
                Ui.Get<NumericUpDown>(d, "nudBrojDjece").Value = 7;
            });
            // The combo index is carried over as is, and the Normal and PMX buttons both give 1.
            Assert.Equal(4, p.VrstaAlgoritma);
            Assert.Equal(1, p.VrstaMutacije);
            Assert.Equal(1, p.vrstaKrizanja);
            Assert.False(p.crtanjeRuta);
            Assert.Equal(3, p.BrojaRoditelja);
            Assert.Equal(7, p.BrojDjece);
            Assert.True(Ui.Get<Button>(f, "bStart").Enabled);

            // After RESET the dialog opens with these choices, and OK keeps them.
            Ui.Click(f, "bReset_Click");
            var ponovo = Ui.ChooseParams(f, d => { });
            // vrstaKrizanja comes back boxed as a short, so the expected value must be (short)1; a
            // boxed int 1 would not be equal to it.
            Assert.Equal(new object[] { 4, 1, (short)1, false, 3, 7 },
                new object[] { ponovo.VrstaAlgoritma, ponovo.VrstaMutacije, ponovo.vrstaKrizanja, ponovo.crtanjeRuta, ponovo.BrojaRoditelja, ponovo.BrojDjece });
        }
        // Children must outnumber parents also when (p,q) is chosen after (p+1).
        using (var d = new parametriForm(new Parametri()))
        {
            Ui.Get<ComboBox>(d, "cbVrstaStrateg").SelectedIndex = 3;
            Ui.Get<NumericUpDown>(d, "nudBrojRoditelja").Value = 10;
            // Strategy 3 is chosen and ten parents are set before switching to strategy 1, and OK
            // must still leave more children than parents.
            Ui.Get<ComboBox>(d, "cbVrstaStrateg").SelectedIndex = 1;
            Ui.Click(d, "bOK_Click");
            Assert.True(d.Parametri.BrojDjece > d.Parametri.BrojaRoditelja);
        }
    }

    /// <summary>ITspForm.Mutiraj and Krizaj read 0 and 1 as simple / Gaussian and GX / PMX, and any other value as "kraći put" and GSX.</summary>
    [Fact]
    public void EachMutationAndCrossoverButtonGivesTheCodeTheRunReads()
    {
        var izbori = new[]
        {
            Tuple.Create("rbMutJednos", "VrstaMutacije", 0), Tuple.Create("rbMutNormal", "VrstaMutacije", 1),
            Tuple.Create("rbMutKraci", "VrstaMutacije", 2), Tuple.Create("rbkrizanjeGX", "vrstaKrizanja", 0),
            Tuple.Create("rbKrizanjePMX", "vrstaKrizanja", 1), Tuple.Create("rbKrizanjeGSX", "vrstaKrizanja", 2),
        };
        foreach (var izbor in izbori)
        {
            // A fresh dialog per choice, so no earlier radio button stays checked.
            using (var d = new parametriForm(new Parametri()))
            {
                Ui.Get<RadioButton>(d, izbor.Item1).Checked = true;
                Ui.Click(d, "bOK_Click");
                // 2 stands for any value other than 0 and 1
                Assert.Equal(izbor.Item3, Math.Min(Convert.ToInt32(Ui.Get<object>(d.Parametri, izbor.Item2)), 2));
            }
        }
    }

    static void RezultatPrikazan(ITspForm f)
    {
        var najbolji = Ui.Get<Kromosom>(f, "najbolji");
        // The result label must show exactly the best chromosome's text.
        Assert.Equal(najbolji.ToString(), Ui.Get<Label>(f, "labelGen").Text);
        Assert.StartsWith("Vrijeme izvođenja: ", Ui.Get<Label>(f, "labelVrijeme").Text);
        // crtajStazu set means the panel paints the route.
        Assert.True(Ui.Get<bool>(f, "crtajStazu"));
    }

    [Fact]
    public void ARunEndsWithTheShortestRouteFoundShownAndDrawn()
    {
        using (var f = Ui.WithCities(12))
        {
            Ui.ChooseParams(f, d => Ui.Get<CheckBox>(d, "checkBox1").Checked = false);
            Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 10;
            Ui.Click(f, "bStart_Click");
            // The worker waits in Invoke for its first repaint, so this is the first population's best.
            Assert.True(SpinWait.SpinUntil(() => Ui.Get<Kromosom>(f, "najbolji") != null, 5000));
            double prvi = Ui.Get<Kromosom>(f, "najbolji").DuljinaPuta;

            var label = Ui.Get<Label>(f, "labelGen");
            // "staza = " marks the final result. Pumping lets the worker's Invoke calls, which
            // this thread must serve, complete.
            Assert.True(Ui.PumpUntil(() => label.Text.StartsWith("staza = "), 20000));
            Ui.PumpUntil(() => false, 300); // an update still queued by the worker must not replace the result
            RezultatPrikazan(f);

            var najbolji = Ui.Get<Kromosom>(f, "najbolji");
            AlgoritmiTests.IspravnaRuta(najbolji, Ui.Get<double[][]>(f, "udaljenosti"));
            // Strictly shorter: the first population's best must have been beaten.
            Assert.True(najbolji.DuljinaPuta < prvi, "with drawing off the shortest length must still fall");

            var ploca = Ui.Get<Panel>(f, "CrtacaPloca");
            using (var slika = new Bitmap(ploca.Width, ploca.Height))
            {
                ploca.DrawToBitmap(slika, new Rectangle(0, 0, ploca.Width, ploca.Height));
                bool ruta = false;
                // Scans every pixel and stops at the first Violet one, the route's colour.
                for (int x = 0; x < slika.Width && !ruta; x++)
                    for (int y = 0; y < slika.Height && !ruta; y++)
                        ruta = slika.GetPixel(x, y).ToArgb() == Color.Violet.ToArgb();
                Assert.True(ruta, "the best route is drawn on the panel");
            }
        }
    }

    /// <summary>A (p/2,q) run draws its route while it goes; STOP, coming while its crossovers run, shows the result and no message.</summary>
    [Fact]
    public void StopEndsARunWithTheResultShown()
    {
        using (var f = Ui.WithCities(30))
        {
            Ui.ChooseParams(f, d =>
            {
                Ui.Click(d, "bDefault_Click");
                Ui.Get<ComboBox>(d, "cbVrstaStrateg").SelectedIndex = 4;
                // Many children make the crossover phase long enough for STOP to land inside it.
                Ui.Get<NumericUpDown>(d, "nudBrojDjece").Value = 500;
            });
            var label = Ui.Get<Label>(f, "labelGen");
            var poruke = new List<string>();
            int sRutom = 0;
            // Counts only paints made while a route is to be drawn.
            Ui.Get<Panel>(f, "CrtacaPloca").Paint += (s, e) => { if (Ui.Get<bool>(f, "crtajStazu")) sRutom++; };
            using (Ui.WatchMessageBoxes(poruke))
                for (int run = 0; run < 5; run++)
                {
                    Ui.Click(f, "bStart_Click");
                    // Reset after Start, so only this run's paints are counted.
                    sRutom = 0;
                    Assert.True(Ui.PumpUntil(() => label.Text.StartsWith("Generacija: "), 5000));
                    Assert.True(sRutom > 0, "the first population's best route is painted");
                    Thread.Sleep(3); // the worker, let go by the label update, is making children
                    Ui.Click(f, "bStop_Click");
                    // A short pump lets updates still queued arrive before the result is checked.
                    Ui.PumpUntil(() => false, 100);
                    RezultatPrikazan(f);
                }
            // No message box may have appeared in any of the five runs.
            Assert.Empty(poruke);
        }
    }

    /// <summary>The strategies that pair parents draw cut points r1 &lt; r2 &lt;= n - 1, also on the fewest cities that can be generated.</summary>
    [Fact]
    public void PairingStrategiesReachTheirGenerationsOnTwoCities()
    {
        using (var f = Ui.WithCities(2))
        {
            var label = Ui.Get<Label>(f, "labelGen");
            // With two cities, r1 < r2 <= 1 leaves only the pair (0,1), for both pairing
            // strategies under PMX.
            foreach (int strategija in new[] { 4, 5 })
            {
                Ui.ChooseParams(f, d =>
                {
                    Ui.Click(d, "bDefault_Click");
                    Ui.Get<ComboBox>(d, "cbVrstaStrateg").SelectedIndex = strategija;
                    Ui.Get<RadioButton>(d, "rbKrizanjePMX").Checked = true;
                });
                // Cut points are drawn anew on each start, so ten runs per strategy give more
                // draws that must all reach a generation.
                for (int run = 0; run < 10; run++)
                {
                    Ui.Click(f, "bStart_Click");
                    Assert.True(Ui.PumpUntil(() => label.Text.StartsWith("Generacija: "), 5000), "run " + run + " shows no generation");
                    Ui.Click(f, "bStop_Click");
                }
            }
        }
    }
}
