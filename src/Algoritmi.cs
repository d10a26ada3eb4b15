using System;
using System.Collections.Generic;
using System.Collections;
namespace TSP_Testing
{
    // <remarks> Sadrzi razlicite algoritme potrebne za rjesavanje problema trgovackog putnika </remarks>
	public class Algoritmi
	{
		
		// <remarks> Matrice udaljenosti - potrebne za izracun dobrote </remarks>
		private double[][] udaljenosti;
        private double[][] vjerMutacije;
        private int _brojGradova;
        private int _velPopulacije;
        private int _brRoditelja;
        private int _brDjece;
        // One generator for izbor_grada, so its draws are not seeded like the caller's fresh Random.
        private Random Rand = new Random();
        public ArrayList Populacija;
        public ArrayList SortPop;

        // <remarks> Konstruktor. Postavljanje trenutnih parametara pretrazivanja. </remarks> 
        // <param name="brGradova">Ukupan broj gradova</param> 
        // <param name="velPopulacije">Velicina populacije</param>
        // <param name="brRoditelja">Broj najboljih chromosoma za temlej reprodukcije</param>
        // <param name="brDjece">Broj novih chromosoma koji se stvara u reprodukciji</param>
        // <param name="matUdalj">Matrica dxd udaljenosti gradova(d-broj gradova)</param>
        // <param name="matVjer">Model matrica za vjr. mutacija po GM-u</param>
        public Algoritmi(int brGradova, int velPopulacije, int brRoditelja, int brDjece, Double[][] matUdalj, double[][] matVjer)
        {
            // The matrices are copied row by row, so later changes to the caller's arrays do not
            // affect the scoring.
            udaljenosti = new double[brGradova][];
            for(int i=0;i<brGradova;++i)
            {
                udaljenosti[i]=new double[brGradova];
                for(int j=0;j<brGradova;++j)
                {
                    udaljenosti[i][j]=matUdalj[i][j];
                }
            }
            vjerMutacije=new double[brGradova][];
            for(int i=0;i<brGradova;++i)
            {
                vjerMutacije[i]=new double[brGradova];
                for(int j=0;j<brGradova;++j)
                {
                    vjerMutacije[i][j]=matVjer[i][j];
                }
            }
            Populacija=new ArrayList();
            SortPop=new ArrayList();
            _brojGradova = brGradova;
            _velPopulacije = velPopulacije;
            _brDjece = brDjece;
            _brRoditelja = brRoditelja;

            // The initial population is built and scored as soon as the parameters are stored.
            Inicijaliziraj(_velPopulacije);
        }


        // <remarks> Stvara se pocetna, slucajna populacija chromosoma kao temlej za ostatak algoritma. </remarks>
        // <remarks> Nekad se promatra kao nulta generacija.</remarks>
        // <param name="velPopulacije">Velicina populacije</param>
        // <returns> Populacija se sprema u polje chromosoma. Dobrota se racuna odmah.</returns>
        private void Inicijaliziraj(int velPopulacije)
        {
            ArrayList kromosom = new ArrayList();
            // One generator serves the whole population; a fresh Random created in quick
            // succession can repeat the same seed.
            Random Gen = new Random();
            for (int i = 0; i < velPopulacije; i++)
            {

                for (int j = 0; j < _brojGradova; j++)
                {
                    int rezultat = Gen.Next(_brojGradova);
                    // Drawing is repeated until an unused city comes up, so each tour is a
                    // permutation of 0 to the city count minus 1.
                    if (kromosom.Contains(rezultat))
                    {
                        j--;
                        continue;
                    }
                    else
                        kromosom.Add(rezultat);
                }
                Kromosom sljedeci = new Kromosom(kromosom, izracunajDobrotu(kromosom));
               
                Populacija.Add(sljedeci);
                // The same list is reused for the next tour, so it is cleared only after the
                // Kromosom has been built from it.
                kromosom.Clear();
            }
        }
        
		
		// <remarks> Sortira kromosome prema dobroti tj prema duljini prijedenog puta. Prvi kromosom je traka duljina. </remarks>
        // <returns> void. Sortira se unutarnje polje. </returns>
        private void sort()
        {
            foreach (Kromosom i in Populacija)
            {
                SortPop.Add(i);
            }
            // Both lists are sorted with the Kromosom comparison; SortPop keeps the entries from
            // any earlier calls.
            SortPop.Sort();
            Populacija.Sort();
        }
		// <remarks> Izracun fitness - a || ekvivalent udaljenosti prijedenog puta. </remarks> 
		// <param name="kromosom">Permutacija brojeva od 1 do broja gradava, tj chromosom na kojem se trazi dobrota.</param> 
        // <returns> Dobrota chromosoma - potrebna za sortiranje i selekciju najboljih rodova.</returns>
		private double izracunajDobrotu(ArrayList kromosom) {
			
			double duljina = 0.0;
            int izlazni;
			
            foreach(int grad in kromosom)
			{
                // IndexOf returns the first position of the city; a tour holds each city once, so
                // this is the position of the current city. The modulo wraps the last city back to
                // the first, so the closed tour is scored. Example: 4 cities, position 3 pairs
                // with position 0.
                izlazni=(kromosom.IndexOf(grad) + 1) % _brojGradova;
				duljina+=udaljenosti[grad][(int)kromosom[izlazni]];
			}
			return duljina;
		}
		

        // <remarks>Selekcija najboljih rodova raza reprodukciju</remarks>
        public void Selekcija()
        {
            sort();
            // Entries are removed from the front until only the parent count remains, so the kept
            // ones are those at the end of the sorted order.
            while(SortPop.Count>_brRoditelja)
            {
                SortPop.RemoveAt(0);
            }
        }
        
		// <remarks>Razlicite metode mutacija, bazirane na tezinskim vjerojatnostima</remarks> 
		private int izbor_grada(int grad1) {
			double slucajni;
            decimal br=Convert.ToDecimal(_brojGradova)/2;
            int polje = Convert.ToInt32(Math.Ceiling(br));
            // Row of the weight matrix chosen from how far grad1 lies from the end. Example: 7
            // cities gives polje 4; grad1 = 5 gives row 4 - 2 + 1 = 3.
            int kojiRed = (polje-(_brojGradova-grad1))+1;
			
            slucajni= Rand.NextDouble();
			int i;
			// The first column whose weight exceeds the random draw is taken; if none does, grad1
			// itself is returned.
			for(i=0;i<grad1;++i)
			{
				if(slucajni<vjerMutacije[kojiRed][i])
				{
					break;
				}
			}
			return i;
		}
		
        // <remarks>Greedy crossover: rekombinacija dvaju najboljih rodova.</remarks>
        // <param>rod1,rod2(tipa Kromosom)-parenti iz kojih stvaramo sljedeće djete.</param>
        // <returns>Kromosom(tipa Kromosom) - rezultat rada metode - potomak roditelja.</returns>
		public Kromosom GreedyCrossover(Kromosom rod1,Kromosom rod2) {
			ArrayList noviRod = new ArrayList();
			ArrayList Roditelj1 = rod1.Chromosome;
			ArrayList Roditelj2 = rod2.Chromosome;
			noviRod.Add(Roditelj1[0]);
			Random slucajni = new Random();
			for(int i=1;i<Roditelj1.Count;++i)
			{
				// Position after the last added city in each parent, wrapping from the last
				// position to 0.
				int sljedeciUO = (Roditelj1.IndexOf(noviRod[i-1])+1)%_brojGradova;
				int sljedeciPO = (Roditelj2.IndexOf(noviRod[i-1])+1)%_brojGradova;
				int zadnji = (int)noviRod[i-1];		
				//Posebni slucaj,nema dalje greedy, pick a remaining city at random
				if(noviRod.IndexOf(Roditelj1[sljedeciUO])!=-1 && noviRod.IndexOf(Roditelj2[sljedeciPO])!=-1)
				{			
					int n;
					do
					{
						n = slucajni.Next(_brojGradova);
					}
					while(noviRod.IndexOf(n)!=-1);
					noviRod.Add(n);
				}
				//Ulazak neposjecenog grada, ako vec nije unesen u novo dijete
				else if(noviRod.IndexOf(Roditelj1[sljedeciUO])!=-1)
				{
					noviRod.Add(Roditelj2[sljedeciPO]);		
				}
				else if(noviRod.IndexOf(Roditelj2[sljedeciPO])!=-1)
				{
					noviRod.Add(Roditelj1[sljedeciUO]);
				}	
				// Ako su oba pasusa zadovoljena, ulazimo u onaj grad koji je blizi trenutnom, 
				// gledajuci samo jednu stranu-Greedy algoritam
				else if(udaljenosti[zadnji][(int)Roditelj1[sljedeciUO]]<=udaljenosti[zadnji][(int)Roditelj2[sljedeciPO]])
				{
					noviRod.Add(Roditelj1[sljedeciUO]);
				}
				else if(udaljenosti[zadnji][(int)Roditelj1[sljedeciUO]]>udaljenosti[zadnji][(int)Roditelj2[sljedeciPO]])
				{
					noviRod.Add(Roditelj2[sljedeciPO]);
				}
			}
			return new Kromosom(noviRod,izracunajDobrotu(noviRod));
		}
		
        public Kromosom PartiallyMatchedCrossover(Kromosom rod1, Kromosom rod2,int tocka1, int tocka2)
        {
            ArrayList c1 = new ArrayList();
            ArrayList c2 = new ArrayList();
            for (int i = 0; i < _brojGradova; i++)
            {
                c1.Add(null);
                c2.Add(null);
            }
            // The segment after tocka1 up to and including tocka2 is swapped between parents; the
            // rest is filled around it.
            for (int i = tocka1+1; i <= tocka2; i++)
            {
                c2[i] = rod1.Chromosome[i];
                c1[i] = rod2.Chromosome[i];
            }
            for (int i = 0; i < _brojGradova; i++)
            {
                if(i>tocka1&&i<=tocka2)
                    continue;
                if (!c1.Contains(rod1.Chromosome[i]))
                {
                    c1[i] = rod1.Chromosome[i];
                }
                else
                {
                    // Position in rod2 of a city already in the child, used to take the rod1 city
                    // from the matched position instead, until that city is not yet in the child.
                    int j = rod2.Chromosome.IndexOf(rod1.Chromosome[i]); //find index of bad city
                    while (c1.Contains(rod1.Chromosome[j]))
                        j = rod2.Chromosome.IndexOf(rod1.Chromosome[j]);
                    c1[i] = rod1.Chromosome[j]; //move into new place in child 1, P1 value is already in its index
                }
                if (!c2.Contains(rod2.Chromosome[i]))
                {
                    c2[i] = rod2.Chromosome[i];
                }
                else
                {
                    int j = rod1.Chromosome.IndexOf(rod2.Chromosome[i]);
                    while (c2.Contains(rod2.Chromosome[j]))
                        j = rod1.Chromosome.IndexOf(rod2.Chromosome[j]);
                    c2[i] = rod2.Chromosome[j];
                }
            }
            Kromosom k1 = new Kromosom(c1, izracunajDobrotu(c1));
            Kromosom k2 = new Kromosom(c2, izracunajDobrotu(c2));
            // Of the two children only the one with the shorter route is returned; on a tie the
            // second is returned.
            if (k1.DuljinaPuta < k2.DuljinaPuta)
                return k1;
            else return k2;
        }

        public Kromosom GreedySubtourCrossover(Kromosom rod1, Kromosom rod2)
        {
            ArrayList c = new ArrayList();
            bool better1 = true;
            bool better2 = true;
            Random slucajni = new Random();
            int n = slucajni.Next(_brojGradova);
            int m = rod1.Chromosome.IndexOf(n);
            int l = rod2.Chromosome.IndexOf(n);
            c.Add(n);
            do
            {
                // Moving m to the count before the decrement lets the step go from index 0 to the
                // last index instead of -1.
                if (m == 0) m = _brojGradova; //keep index in bounds
                // rod1 is walked backward and rod2 forward from the same starting city, growing
                // the subtour at both ends.
                m = --m % _brojGradova;
                l = ++l % _brojGradova;
                if (better1)
                {
                    if (c.Contains(rod1.Chromosome[m]))
                        better1 = false;
                    else
                    {
                        c.Add(null);
                        // Shifts every element one place right so the city from rod1 can be put at
                        // the front.
                        for (int i = c.Count - 1; i > 0; i--)
                            c[i] = c[i - 1];
                        c[0] = rod1.Chromosome[m];
                    }
                }
                if (better2)
                {
                    if (c.Contains(rod2.Chromosome[l]))
                        better2 = false;
                    else
                        c.Add(rod2.Chromosome[l]);
                }
            } while (better1 || better2);
            // Cities not gathered into the subtour are added in random order until the tour is
            // full.
            while (c.Count < _brojGradova)
            {
                n = slucajni.Next(_brojGradova);
                if (c.Contains(n))
                    continue;
                else
                {
                    c.Add(n);
                }
            }
            return new Kromosom(c, izracunajDobrotu(c));
        }
        // <remarks> Mutation metoda kraceg puta. Nadi se prvi grad oko trenutnog slucajno generiranog. </remarks> 
        // <param name="zaMutirati">Trenutni kromosom za mutirati</param>
        // <returns> kromosom na trazenom indexu je promjenjen, rezultat vraca kromosom tipa Kromosom</returns>
		public Kromosom MutacijaKraciPut(Kromosom zaMutirati) {
            ArrayList ruta = new ArrayList();
			foreach(int i in zaMutirati.Chromosome)
				ruta.Add(i);
			
			Random slucajni = new Random();
			
			int pozicija = slucajni.Next(_brojGradova);

            int pokusaj = 1;
			while(true)
			{
                double najblizi;
                int prethodni;
				if(pozicija == 0)
				{
					prethodni = ruta.Count-1;
					najblizi=udaljenosti[(int)ruta[prethodni]][(int)ruta[pozicija]];
				}
				else
				{
					prethodni = pozicija-1;
					najblizi=udaljenosti[(int)ruta[prethodni]][(int)ruta[pozicija]];
				}
				
				List<int> indx = new List<int>();
				foreach(int i in ruta)
				{
					// Collects positions of cities nearer to the previous city than the current
					// one, leaving out the previous city itself.
					if(udaljenosti[(int)ruta[prethodni]][i]<najblizi && (int)ruta[prethodni]!=i)
					{
						indx.Add(ruta.IndexOf(i));
					}
				}
				
				// With no nearer city the next position is tried; pokusaj counts the attempts.
				if(indx.Count==0 && pokusaj < _brojGradova)
				{
					pokusaj++;
					pozicija = (pozicija+1)%_brojGradova;
				}
				else if(pokusaj >= _brojGradova)
				{
					int drugi = slucajni.Next(_brojGradova-1);
					int pomocni=(int)ruta[pozicija];	
					ruta[pozicija]=ruta[drugi];			
					ruta[drugi]=pomocni;
					return new Kromosom(ruta,izracunajDobrotu(ruta));
				}
				else
				{
					// One nearer city is picked at random and swapped into the current position,
					// so the previous city gets a closer neighbour.
					int kListe = slucajni.Next(indx.Count);
					kListe = indx[kListe];
					indx.Clear();
					int pomocni=(int)ruta[pozicija];					
					ruta[pozicija]=ruta[kListe];					
					ruta[kListe]=pomocni;
					return new Kromosom(ruta,izracunajDobrotu(ruta));
				}
			} 
		}

        // <remarks> Jednostavna mutacija = zamjena dva slucajna clana u nizu </remarks> 
        // <param name="zaMutirati">Trenutni kromosom za mutirati</param>
        // <returns> kromosom na traženim indexima mijenjaju svoja mjesta (zamjena), kromosom tipa Kromosom vraca rezultat</returns>
        public Kromosom JednostavMutac(Kromosom zaMutirati)
        {
            int x;
            ArrayList ruta = new ArrayList();
            // The tour is copied so the parent is left unchanged.
            foreach (int i in zaMutirati.Chromosome)
                ruta.Add(i);

            Random slucajni = new Random();
            int prviGen = slucajni.Next(_brojGradova);
            // Redrawn until the second position differs, so the swap always changes the tour; with
            // a single city this loop never ends.
            do
            {
                x = slucajni.Next(_brojGradova);
            } while (prviGen == x);
            int pomocni = (int)ruta[prviGen];
            ruta[prviGen] = ruta[x];
            ruta[x] = pomocni;
            return new Kromosom(ruta, izracunajDobrotu(ruta));
        }

        // <remarks> Mutation metoda Gaussova raspodjela. Nadi se prvi grad oko trenutnog slucajno generiranog. Koristi matricu tezinskih vjerojatnosti(TV).</remarks> 
        // <param name="zaMutirati">Trenutni kromosom za mutirati</param>
        // <returns> kromosom na trazenom indexu je promjenjen, rezultat vraca kromosom tipa Kromosom</returns>
        public Kromosom GaussovaMutacija(Kromosom zaMutirati) {
            ArrayList ruta = new ArrayList();
			foreach(int i in zaMutirati.Chromosome)
				ruta.Add(i);
            //izbor grada, index mijenja se promjenljivom randNum
            Random slucajni = new Random();
			int randNum = slucajni.Next(_brojGradova);
			// z is the larger distance from randNum to either end of the tour, so it is the
			// largest offset that can stay in range.
			int x = _brojGradova - randNum - 1;
			int y = randNum;
			int z = Math.Max(x, y);
			
			int randCity = izbor_grada(z)+1;
			// The swap partner lies randCity places forward if that fits, else backward; if
			// neither fits the tour is left unchanged.
			if(randCity+randNum<_brojGradova)
			{
				int temp=(int)ruta[randNum];
				ruta[randNum]=ruta[randCity+randNum];
				ruta[randCity+randNum]=temp;
			}
			else if(randNum-randCity>=0)
			{
				int temp=(int)ruta[randNum];
				ruta[randNum]=ruta[randNum-randCity];
				ruta[randNum-randCity]=temp;
			}
            return new Kromosom(ruta, izracunajDobrotu(ruta));
		}
        
		
        // <remarks>Vrati najboljeg iz zadnje generacije.</remarks>
        // <param>Nema</param>
        // <returns>kromosom sa najkracim putem</returns>
        public Kromosom nadjiNajboljeg()
        {

            Kromosom najbolji = (Kromosom)Populacija[0];
            foreach (Kromosom test in Populacija)
            {
                // The length is recomputed for both tours on each step rather than read from the
                // stored value.
                if (izracunajDobrotu(najbolji.Chromosome) > izracunajDobrotu(test.Chromosome))
                    najbolji = test;
            }
            return najbolji;
        }
	}
}
