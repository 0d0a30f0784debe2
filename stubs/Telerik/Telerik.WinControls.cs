// Stand-in per Telerik UI for WinForms, che qui non si può avere: i soli tipi e membri che
// RadForm1 usa, scritti sui controlli di Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    /// <summary>
    /// PositionChangedEventArgs carries no data in this stub, unlike Telerik, whose arguments give
    /// the new position.
    /// </summary>
    public class PositionChangedEventArgs : EventArgs
    {
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            // come in Telerik, l'etichetta si adatta al suo testo
            AutoSize = true;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadListDataItem
    {
        public RadListDataItem(string text)
        {
            Text = text;
        }

        public RadListDataItem(string text, object value) : this(text)
        {
            Value = value;
        }

        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class RadDropDownList : Control, ISupportInitialize
    {
        private readonly ComboBox combo;
        private int posizione = -1;

        public RadDropDownList()
        {
            combo = new Tendina(this) { Dock = DockStyle.Fill };
            Items = new RadListDataItemCollection(this);
            Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) => NotificaPosizione();
        }

        public event PositionChangedEventHandler SelectedIndexChanged;

        public RadListDataItemCollection Items { get; private set; }
        /// <summary>
        /// These three are only stored in this stub, unlike Telerik, where they set the drop-down
        /// animation and, for bound data, the fields that give each item's value and text.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }

        public override string Text
        {
            get { return combo.Text; }
            set { combo.Text = value; }
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; NotificaPosizione(); }
        }

        public RadListDataItem SelectedItem
        {
            get { return combo.SelectedItem as RadListDataItem; }
        }

        public object SelectedValue
        {
            get { return SelectedItem?.Value; }
        }

        // SelectedIndexChanged ad ogni cambio di posizione, anche a -1 quando l'elenco si svuota
        private void NotificaPosizione()
        {
            if (combo.SelectedIndex == posizione)
            {
                return;
            }
            posizione = combo.SelectedIndex;
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }

        // premere la tendina è il Click su cui il form riempie l'elenco, prima che si apra
        private class Tendina : ComboBox
        {
            private readonly RadDropDownList elenco;

            public Tendina(RadDropDownList elenco)
            {
                this.elenco = elenco;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                elenco.OnClick(e);
                // se il Click ha aperto una finestra (un avviso), il rilascio è andato a lei: la tendina non prende il mouse
                if ((MouseButtons & e.Button) != 0)
                {
                    base.OnMouseDown(e);
                }
            }
        }

        public class RadListDataItemCollection : Collection<RadListDataItem>
        {
            private readonly RadDropDownList proprietario;

            public RadListDataItemCollection(RadDropDownList proprietario)
            {
                this.proprietario = proprietario;
            }

            protected override void InsertItem(int index, RadListDataItem item)
            {
                base.InsertItem(index, item);
                proprietario.combo.Items.Insert(index, item);
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                proprietario.combo.Items.Clear();
                // come in Windows, svuotare l'elenco svuota anche il testo mostrato
                proprietario.combo.Text = string.Empty;
                proprietario.NotificaPosizione();
            }
        }
    }

    public class RadPageViewPage : TabPage
    {
        public SizeF ItemSize { get; set; }
    }

    [Flags]
    public enum StripViewButtons
    {
        None = 0,
        Left = 1,
        Right = 2,
        Dropdown = 4
    }

    public class RadPageViewStripElement
    {
        public StripViewButtons StripButtons { get; set; }
    }

    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement striscia = new RadPageViewStripElement();

        public event EventHandler SelectedPageChanged;

        public RadPageViewPage DefaultPage { get; set; }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        /// <summary>
        /// Any index returns the one stored strip element in this stub, unlike Telerik, where
        /// GetChildAt returns the child at that index in the control's element tree.
        /// </summary>
        public RadPageViewStripElement GetChildAt(int index)
        {
            return striscia;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TableViewDefinition
    {
    }

    public enum GridViewAutoSizeColumnsMode
    {
        None,
        Fill
    }

    public enum BestFitColumnMode
    {
        None,
        DisplayedCells
    }

    public class GridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public string FieldName
        {
            get { return DataPropertyName; }
            set { DataPropertyName = value; }
        }

        public new BestFitColumnMode AutoSizeMode { get; set; }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView griglia;

        public GridViewTemplate(RadGridView griglia)
        {
            this.griglia = griglia;
        }

        public bool AllowAddNewRow
        {
            set { griglia.AllowUserToAddRows = value; }
        }

        public bool AllowColumnResize
        {
            set { griglia.AllowUserToResizeColumns = value; }
        }

        public bool AllowRowResize
        {
            set { griglia.AllowUserToResizeRows = value; }
        }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            set { griglia.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        /// <summary>
        /// These five are only stored in this stub, unlike Telerik, where they turn on the column
        /// chooser, drag-to-group, grouping and sorting and choose the view.
        /// </summary>
        public bool AllowColumnChooser { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGridView : DataGridView, ISupportInitialize
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
        }

        public GridViewTemplate MasterTemplate { get; private set; }
        /// <summary>
        /// ShowGroupPanel is only stored in this stub, unlike Telerik, where it shows or hides the
        /// grouping panel above the grid.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public bool AutoSizeRows
        {
            set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        public void BestFitColumns()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
