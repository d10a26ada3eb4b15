using System;
using System.Windows.Forms;

namespace TSP_Testing
{
    /// <summary>
    /// Forma za unos pr. postavki osnovnog problema
    /// </summary>
    public partial class parametriForm : Form
    {
        public Parametri Parametri; // objekt za spremanje trenutnih parametara   
        private string[] listaAlgoritama = new string[6]; // vrste algoritama

        /// <summary>
        /// Konstruktor forme
        /// </summary>
        /// <param name="parametri">parametri problema</param>
        public parametriForm(Parametri parametri)
        {
            InitializeComponent();

            // postavljanje vrsta algoritama (poziva se nakon designer dijela)
            listaAlgoritama[0] = "(1+1)-ES";
            listaAlgoritama[1] = "(p,q)-ES";
            listaAlgoritama[2] = "(p+q)-ES";
            listaAlgoritama[3] = "(p+1)-ES";
            listaAlgoritama[4] = "(p/2,q)-ES";
            listaAlgoritama[5] = "(p/2 + q)-ES";
            // The list is bound after InitializeComponent, and selecting the given strategy fires
            // SelectedIndexChanged, which sets which fields are enabled before the form is shown.
            this.cbVrstaStrateg.DataSource = listaAlgoritama;
            this.cbVrstaStrateg.SelectedIndex = parametri.VrstaAlgoritma;

            // The form edits its own Parametri object built from the argument and shows its values;
            // the caller reads the result through this field.
            this.Parametri = new Parametri(parametri);
            ispisiParametre();
        }

        /// <summary>
        /// Except for (1+1) and (p+1), children must outnumber parents: with 10 parents the
        /// children field accepts 11 or more. Raising Minimum above the current Value also raises
        /// Value.
        /// </summary>
        private void nudBrojRoditelja_ValueChanged(object sender, EventArgs e)
        {
            if (this.cbVrstaStrateg.SelectedIndex != 0 && this.cbVrstaStrateg.SelectedIndex != 3)
                this.nudBrojDjece.Minimum = this.nudBrojRoditelja.Value + 1;
        }

        /// <summary>
        /// The OK button's DialogResult closes the dialog after this handler runs, so every value
        /// must be written back here.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (this.rbMutJednos.Checked)
                this.Parametri.VrstaMutacije = 0;
            else if (this.rbMutKraci.Checked)
                this.Parametri.VrstaMutacije = 2;
            else
                this.Parametri.VrstaMutacije = 1;

            if (this.rbKrizanjePMX.Checked)
                this.Parametri.vrstaKrizanja = 1;
            else if (this.rbKrizanjeGSX.Checked)
                this.Parametri.vrstaKrizanja = 2;
            else
                this.Parametri.vrstaKrizanja = 0;

            if (this.checkBox1.Checked)
                this.Parametri.crtanjeRuta = true;
            else
                this.Parametri.crtanjeRuta = false;

            // The index matches the order of listaAlgoritama, so reordering that list changes the
            // meaning of VrstaAlgoritma.
            this.Parametri.VrstaAlgoritma = this.cbVrstaStrateg.SelectedIndex;
            this.Parametri.BrojaRoditelja = (int)this.nudBrojRoditelja.Value;
            this.Parametri.BrojDjece = (int)this.nudBrojDjece.Value;
        }

        private void bDefault_Click(object sender, EventArgs e)
        {
            this.Parametri.Default();
            ispisiParametre();
        }

        /// <summary>
        /// Writes the stored values, except the strategy, into the controls: when the form opens
        /// and after Default().
        /// </summary>
        private void ispisiParametre()
        {
            this.nudBrojRoditelja.Value = this.Parametri.BrojaRoditelja;
            this.nudBrojDjece.Value = this.Parametri.BrojDjece;

            if (this.Parametri.VrstaMutacije == 0)
                this.rbMutJednos.Checked = true;
            else if (this.Parametri.VrstaMutacije == 1)
                this.rbMutNormal.Checked = true;
            else
                this.rbMutKraci.Checked = true;

            if (this.Parametri.vrstaKrizanja == 0)
                this.rbkrizanjeGX.Checked = true;
            else if (this.Parametri.vrstaKrizanja == 1)
                this.rbKrizanjePMX.Checked = true;
            else
                this.rbKrizanjeGSX.Checked = true;

            this.checkBox1.Checked = this.Parametri.crtanjeRuta;
        }

        private void cbVrstaStrateg_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbVrstaStrateg.SelectedIndex)
            {
                // Minimum is set before Value because a Value below Minimum throws
                // ArgumentOutOfRangeException. Setting the parent count here fires
                // nudBrojRoditelja_ValueChanged, which skips index 0.
                case 0: // 1+1 es
                    nudBrojDjece.Minimum = 1; nudBrojDjece.Value = 1;
                    nudBrojDjece.Enabled = false;
                    nudBrojRoditelja.Value = 1;
                    nudBrojRoditelja.Enabled = false;
                    groupBox2.Enabled = false;
                    break;
                case 1: // (p,q)-ES
                    nudBrojDjece.Enabled = true;
                    nudBrojRoditelja.Enabled = true;
                    groupBox2.Enabled = false;
                    break;
                case 2: // p+q es
                    nudBrojDjece.Enabled = true;
                    nudBrojRoditelja.Enabled = true;
                    groupBox2.Enabled = false;
                    break;
                // Only one child is made each step, so the children field is fixed at 1 while the
                // parent count stays editable.
                case 3: // p+1 es
                    nudBrojDjece.Minimum = 1;
                    nudBrojDjece.Value = 1;
                    nudBrojDjece.Enabled = false;
                    nudBrojRoditelja.Enabled = true;
                    groupBox2.Enabled = false;
                    break;
                // Only the strategies that combine two parents enable the crossover choice.
                case 4: // (p/2,q) es
                    nudBrojDjece.Enabled = true;
                    nudBrojRoditelja.Enabled = true;
                    groupBox2.Enabled = true;
                    break;
                case 5: // (p/2 + q) es
                    nudBrojDjece.Enabled = true;
                    nudBrojRoditelja.Enabled = true;
                    groupBox2.Enabled = true;
                    break;
                default:
                    break;
            }
            // The children rule of the parent count holds for the newly chosen strategy too.
            nudBrojRoditelja_ValueChanged(sender, e);
        } // event cbVrstaStrateg_SelectedIndexChanged();
    } // class parametriForm
} // namespace TSP_Testing
