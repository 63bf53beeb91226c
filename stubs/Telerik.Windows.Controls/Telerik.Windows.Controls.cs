// Stand-in for Telerik UI for WPF, which no registry here serves: a small replacement built on
// WPF's own DataGrid, holding only the members that WPFTemplateSelectors uses.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Base of view models that tell bindings when a property changes.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A DataGrid whose columns can be looked up by their UniqueName.
    /// </summary>
    public class RadGridView : DataGrid
    {
        public RadGridView()
        {
            this.Columns = new GridViewColumnCollection(base.Columns);
        }

        // Get-only: the markup compiler fails with MC3080 on a collection property with a private setter.
        public new GridViewColumnCollection Columns { get; }
    }

    /// <summary>
    /// The grid's columns; each one added also lands in the DataGrid's own columns.
    /// </summary>
    public class GridViewColumnCollection : Collection<DataGridColumn>
    {
        private readonly ObservableCollection<DataGridColumn> gridColumns;

        internal GridViewColumnCollection(ObservableCollection<DataGridColumn> gridColumns)
        {
            this.gridColumns = gridColumns;
        }

        public DataGridColumn this[string uniqueName]
        {
            get { return this.First(c => (c as IUniqueNamedColumn)?.UniqueName == uniqueName); }
        }

        protected override void InsertItem(int index, DataGridColumn item)
        {
            base.InsertItem(index, item);
            this.gridColumns.Insert(index, item);
        }
    }

    internal interface IUniqueNamedColumn
    {
        string UniqueName { get; }
    }

    /// <summary>
    /// A column that shows a combo box whose selected item is bound by DataMemberBinding.
    /// </summary>
    public class GridViewComboBoxColumn : DataGridComboBoxColumn, IUniqueNamedColumn
    {
        public string UniqueName { get; set; }

        public Binding DataMemberBinding
        {
            get { return (Binding)this.SelectedItemBinding; }
            set { this.SelectedItemBinding = value; }
        }
    }

    /// <summary>
    /// A column whose cells take their template from CellTemplateSelector, chosen again each time
    /// the row tells that the member read by DataMemberBinding has changed.
    /// </summary>
    public class GridViewDataColumn : DataGridTemplateColumn, IUniqueNamedColumn
    {
        public string UniqueName { get; set; }

        public Binding DataMemberBinding { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            FrameworkElement element = base.GenerateElement(cell, dataItem);
            if (this.CellTemplateSelector != null && this.DataMemberBinding != null)
            {
                // Tag is free on the cell's presenter; the binding raises TargetUpdated on every
                // PropertyChanged of the member, even when its value stays the same.
                BindingOperations.SetBinding(element, FrameworkElement.TagProperty, new Binding
                {
                    Path = this.DataMemberBinding.Path,
                    NotifyOnTargetUpdated = true
                });
                element.TargetUpdated += this.OnMemberUpdated;
            }
            return element;
        }

        private void OnMemberUpdated(object sender, DataTransferEventArgs e)
        {
            // ContentPresenter chooses its template only when its Content changes, and the row's
            // item stays the same, so the selector is asked again here.
            ContentPresenter presenter = (ContentPresenter)sender;
            presenter.ContentTemplate = this.CellTemplateSelector.SelectTemplate(presenter.Content, presenter);
        }
    }
}
