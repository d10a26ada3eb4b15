using System;
using System.Collections;
using System.Text;

namespace TSP_Testing
{
    /// <summary>
    /// Klasa koja sadži kromosom - ruta po kojoj se obilaze gradovi
    /// </summary>
    public class Kromosom : IComparable
    {
        private double _duljinaPuta; // duljina označene rute
        private ArrayList _kromosom = new ArrayList(); // staza idi gradove

        /// <summary>
        /// Konstruktor klase kromosoma
        /// </summary>
        /// <param name="jedinka">ArrayList staza</param>
        /// <param name="duljina">duljina puta za kromosom</param>
        public Kromosom(ArrayList jedinka, double duljina)
        {
            // prvo kopiranje
            foreach (int i in jedinka)
                _kromosom.Add(i);

            _duljinaPuta = duljina;
        }

        /// <summary>
        /// Metoda za dohvat staze kromosoma
        /// </summary>
        public ArrayList Chromosome
        {
            // Returns the internal list itself; changes made through it change this route, and
            // DuljinaPuta is not recomputed.
            get { return _kromosom; }
        }

        /// <summary>
        /// Duljina puta kromosoma
        /// </summary>
        public double DuljinaPuta
        {
            get { return _duljinaPuta; }
            set { _duljinaPuta = value; }
        }

        /// <summary>
        /// Ispis svojstvu kromosom
        /// </summary>
        /// <returns>ispisuje kromosom u txt obliku</returns>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            foreach (int i in _kromosom)
                s.AppendFormat("{0}, ", i);

            return "staza = " + s.ToString() + " duljina = " + _duljinaPuta.ToString();
        } // event > ToString(); 

        /// <summary>
        /// implementacija komparatora za sortiranje po klarsi duljine puta
        /// jer array list u ovom slucaju 
        /// </summary>
        /// <param name="obj">Objekt sa kojim se usporeduju svojstva klase</param>
        /// <returns>-1,0,+1 </returns>
        public int CompareTo(object obj)
        {
            double d1 = this._duljinaPuta;
            double d2 = ((Kromosom)obj)._duljinaPuta;
            // The operands are reversed, so Sort orders routes from longest to shortest; the
            // shortest route ends up last.
            return d2.CompareTo(d1);
        } // event CompareTo();
    } // class Kromosom
} // namespace TSP_Testing
