using System.Linq;
using TSP_Testing;
using Xunit;

public class AlgoritmiTests
{
    const int N = 9;

    /// <summary>An Algoritmi built as AlgoritamStart builds it, over generated cities and their mutation matrix.</summary>
    static Algoritmi Novi(int velPopulacije, int brRoditelja, out double[][] kord)
    {
        using (var f = Ui.WithCities(N))
        {
            // vjer_mutacija is private, so it is invoked by reflection before mat_vjer is read.
            f.GetType().GetMethod("vjer_mutacija", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, null);
            kord = Ui.Get<double[][]>(f, "kord");
            return new Algoritmi(N, velPopulacije, brRoditelja, 40, kord, Ui.Get<double[][]>(f, "mat_vjer"));
        }
    }

    /// <summary>A route visits every city once, and its length is the closed tour's.</summary>
    internal static void IspravnaRuta(Kromosom k, double[][] kord)
    {
        var staza = k.Chromosome.Cast<int>().ToArray();
        // Sorted genes must be exactly 0..N-1, so a repeated or missing city fails.
        Assert.Equal(Enumerable.Range(0, kord.Length), staza.OrderBy(g => g));
        // The closing edge wraps by modulo: for route 2,0,1 the sum is kord[2][0] + kord[0][1] +
        // kord[1][2], compared to six decimals.
        Assert.Equal(staza.Select((g, i) => kord[g][staza[(i + 1) % staza.Length]]).Sum(), k.DuljinaPuta, 6);
    }

    [Fact]
    public void CrossoversGiveRoutes()
    {
        double[][] kord;
        var alg = Novi(12, 12, out kord);
        var rod = alg.Populacija.Cast<Kromosom>().ToArray();
        for (int a = 0; a < rod.Length - 1; a++)
        {
            IspravnaRuta(alg.GreedyCrossover(rod[a], rod[a + 1]), kord);
            IspravnaRuta(alg.GreedySubtourCrossover(rod[a], rod[a + 1]), kord);
            // every pair of cut points 0 <= t1 < t2 <= N - 1 that AlgoritamStart can draw
            for (int t1 = 0; t1 < N - 1; t1++)
                for (int t2 = t1 + 1; t2 < N; t2++)
                    IspravnaRuta(alg.PartiallyMatchedCrossover(rod[a], rod[a + 1], t1, t2), kord);
        }
    }

    [Fact]
    public void MutationsGiveRoutes()
    {
        double[][] kord;
        var alg = Novi(30, 30, out kord);
        foreach (Kromosom k in alg.Populacija)
        {
            IspravnaRuta(alg.JednostavMutac(k), kord);
            IspravnaRuta(alg.GaussovaMutacija(k), kord);
            IspravnaRuta(alg.MutacijaKraciPut(k), kord);
        }
    }

    [Fact]
    public void SelekcijaKeepsTheShortestRoutes()
    {
        double[][] kord;
        // 12 routes and 4 parents: Selekcija must keep the 4 shortest lengths, in any order.
        var alg = Novi(12, 4, out kord);
        var duljine = alg.Populacija.Cast<Kromosom>().Select(k => k.DuljinaPuta).OrderBy(d => d).ToArray();
        Assert.Equal(duljine[0], alg.nadjiNajboljeg().DuljinaPuta);
        alg.Selekcija();
        Assert.Equal(duljine.Take(4), alg.SortPop.Cast<Kromosom>().Select(k => k.DuljinaPuta).OrderBy(d => d));
    }
}
