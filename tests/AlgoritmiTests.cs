/*
 * Checks the genetic operators of Algoritmi on nine generated cities. Every crossover and mutation
 * must return a closed tour that visits each city once and stores its true length, and Selekcija
 * must keep the shortest routes. Novi builds the instance from a form's matrices. IspravnaRuta is
 * the shared route check, also used by ITspFormTests.
 */
using System.Linq;
using TSP_Testing;
using Xunit;

public class AlgoritmiTests
{
    const int N = 9;

    /// <summary>An Algoritmi built as AlgoritamStart builds it, over generated cities and their mutation matrix.</summary>
    static Algoritmi Novi(int velPopulacije, int brRoditelja, out double[][] udaljenosti)
    {
        using (var f = Ui.WithCities(N))
        {
            // vjer_mutacija is a non-public instance method, so it is invoked by reflection; it
            // runs before mat_vjer is read, so Algoritmi gets the matrix as that call leaves it.
            f.GetType().GetMethod("vjer_mutacija", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, null);
            udaljenosti = Ui.Get<double[][]>(f, "udaljenosti");
            // The arguments in order are N cities, population size, parent count, 40, the
            // distances and mat_vjer; both arrays stay referenced after the form is disposed.
            return new Algoritmi(N, velPopulacije, brRoditelja, 40, udaljenosti, Ui.Get<double[][]>(f, "mat_vjer"));
        }
    }

    /// <summary>A route visits every city once, and its length is the closed tour's.</summary>
    internal static void IspravnaRuta(Kromosom k, double[][] udaljenosti)
    {
        var staza = k.Chromosome.Cast<int>().ToArray();
        // Sorting the genes and comparing them with 0..n-1 proves a permutation: a repeated city
        // such as 0,2,2 cannot equal 0,1,2.
        Assert.Equal(Enumerable.Range(0, udaljenosti.Length), staza.OrderBy(g => g));
        // The modulo closes the tour, so three cities sum d[g0][g1] + d[g1][g2] + d[g2][g0]; the
        // sum is compared to six decimal places.
        Assert.Equal(staza.Select((g, i) => udaljenosti[g][staza[(i + 1) % staza.Length]]).Sum(), k.DuljinaPuta, 6);
    }

    [Fact]
    public void CrossoversGiveRoutes()
    {
        double[][] udaljenosti;
        var alg = Novi(12, 12, out udaljenosti);
        var rod = alg.Populacija.Cast<Kromosom>().ToArray();
        // Neighbouring individuals are paired, so all twelve take part as a parent.
        for (int a = 0; a < rod.Length - 1; a++)
        {
            IspravnaRuta(alg.GreedyCrossover(rod[a], rod[a + 1]), udaljenosti);
            IspravnaRuta(alg.GreedySubtourCrossover(rod[a], rod[a + 1]), udaljenosti);
            // every pair of cut points 0 <= t1 < t2 <= N - 1 that AlgoritamStart can draw
            for (int t1 = 0; t1 < N - 1; t1++)
                for (int t2 = t1 + 1; t2 < N; t2++)
                    IspravnaRuta(alg.PartiallyMatchedCrossover(rod[a], rod[a + 1], t1, t2), udaljenosti);
        }
    }

    [Fact]
    public void MutationsGiveRoutes()
    {
        double[][] udaljenosti;
        var alg = Novi(30, 30, out udaljenosti);
        foreach (Kromosom k in alg.Populacija)
        {
            IspravnaRuta(alg.JednostavMutac(k), udaljenosti);
            IspravnaRuta(alg.GaussovaMutacija(k), udaljenosti);
            IspravnaRuta(alg.MutacijaKraciPut(k), udaljenosti);
        }
    }

    [Fact]
    public void SelekcijaKeepsTheShortestRoutes()
    {
        double[][] udaljenosti;
        // Twelve individuals and four parents: after Selekcija, SortPop must hold exactly the four
        // shortest lengths, compared sorted so their order does not matter.
        var alg = Novi(12, 4, out udaljenosti);
        var duljine = alg.Populacija.Cast<Kromosom>().Select(k => k.DuljinaPuta).OrderBy(d => d).ToArray();
        // Checked before Selekcija changes the population.
        Assert.Equal(duljine[0], alg.nadjiNajboljeg().DuljinaPuta);
        alg.Selekcija();
        Assert.Equal(duljine.Take(4), alg.SortPop.Cast<Kromosom>().Select(k => k.DuljinaPuta).OrderBy(d => d));
    }
}
