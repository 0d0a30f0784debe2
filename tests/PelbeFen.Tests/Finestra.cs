using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace PelbeFen.Tests
{
    // Apre RadForm1 come il programma e lo usa dai suoi controlli, come una persona:
    // apre gli elenchi, sceglie le voci, cambia scheda, preme i pulsanti e risponde alle finestre.
    internal sealed class Finestra : IDisposable
    {
        public readonly RadForm1 Form = new RadForm1();

        public Finestra()
        {
            // Show plus DoEvents creates the handles and lets the form's startup handlers run
            // before any test step.
            Form.Show();
            Application.DoEvents();
        }

        public T Controllo<T>(string nome) where T : Control
        {
            // Single throws when the name matches no control or more than one.
            return (T)Form.Controls.Find(nome, true).Single();
        }

        public RadDropDownList Elenco(string nome)
        {
            return Controllo<RadDropDownList>(nome);
        }

        public string[] Voci(string nome)
        {
            return Elenco(nome).Items.Select(i => i.Text).ToArray();
        }

        // messaggi chiusi finora da Risposte
        private int messaggi;

        // preme la freccia della tendina e la rilascia, poi la richiude; se la pressione apre
        // un messaggio, il rilascio va al messaggio e non alla tendina
        public void Apri(string nome)
        {
            // This relies on the stub adding its inner ComboBox as the first child.
            var tendina = (ComboBox)Elenco(nome).Controls[0];
            // The point is 5 px from the right edge at mid-height, where the drop-down arrow is.
            var punto = new object[] { new MouseEventArgs(MouseButtons.Left, 1, tendina.Width - 5, tendina.Height / 2, 0) };
            // OnMouseDown and OnMouseUp are protected, so they are called through reflection.
            void Mouse(string evento) => typeof(Control).GetMethod(evento, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tendina, punto);
            int prima = messaggi;
            Mouse("OnMouseDown");
            // If a message was closed during the press, the release already went to it. Sending it
            // again would reach the drop-down.
            if (messaggi == prima)
            {
                Mouse("OnMouseUp");
            }
            // Closes the list so the next step starts with no drop-down open.
            tendina.DroppedDown = false;
        }

        public void Scegli(string nome, string voce)
        {
            var elenco = Elenco(nome);
            // Single throws if the text is missing or repeated. Setting SelectedIndex raises the
            // list's SelectedIndexChanged.
            elenco.SelectedIndex = elenco.Items.IndexOf(elenco.Items.Single(i => i.Text == voce));
        }

        public void ScegliTrofeo(string trofeo, string stagione = "2026")
        {
            Apri("rddl_stagione");
            Scegli("rddl_stagione", stagione);
            Apri("rddl_settore");
            Scegli("rddl_settore", "Sci Alpino");
            Apri("rddl_trofeo");
            Scegli("rddl_trofeo", trofeo);
        }

        public void Scheda(string pagina)
        {
            Controllo<RadPageView>("radPageView1").SelectedPage = Controllo<RadPageViewPage>(pagina);
        }

        // esegue l'azione e raccoglie i testi delle finestre che apre: di un messaggio il testo,
        // che poi chiude; del salvataggio il nome proposto, poi salva nel percorso dato
        public List<string> Risposte(Action azione, string percorso = null)
        {
            var testi = new List<string>();
            // A WinForms timer ticks on this thread. It only fires while a modal window or
            // DoEvents pumps messages, which is when a message or save dialog is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list, because closing a form changes Application.OpenForms
                // while it is being enumerated.
                foreach (var aperta in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    // Any window with a private instance field msgbox_text counts as a message.
                    var messaggio = aperta.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (messaggio != null)
                    {
                        testi.Add((string)messaggio.GetValue(aperta));
                        messaggi++;
                        aperta.Close();
                    }
                    else if (aperta.AcceptButton != null)
                    {
                        // In the save dialog, the file name is the combo box whose text ends in
                        // ".xlsx", which is the proposed name.
                        var nomeFile = aperta.Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".xlsx"));
                        testi.Add(nomeFile.Text);
                        nomeFile.Text = percorso;
                        ((Button)aperta.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                azione();
            }
            finally
            {
                // Disposing stops the timer even when the action throws, so it can't answer
                // windows from later steps.
                timer.Dispose();
            }
            return testi;
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
