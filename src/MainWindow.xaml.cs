/*
 * Fills a Telerik grid with ten sample rows and picks how each row's value is shown from that
 * row's display type. Every row starts as Text with a boolean Value, and the grid's Type combo
 * column offers Bool and Text. A change of Type also raises a change notice for Value, so views
 * bound to Value refresh. The selector looks up its templates in application resources by key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;

namespace WPFTemplateSelectors
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Even indexes give true and odd give false, so index 3 yields false.
            this.DataContext = new ObservableCollection<SampleViewModel>(Enumerable.Range(0, 10).Select(index => new SampleViewModel()
            {
                Type = DisplayTypes.Text,
                Value = index % 2 == 0
            }));

            ((GridViewComboBoxColumn)this.SampleGrid.Columns["Type"]).ItemsSource = new List<DisplayTypes>() { DisplayTypes.Bool, DisplayTypes.Text };
        }
    }

    public enum DisplayTypes
    {
        Text,
        Bool
    }

    public class SampleViewModel : ViewModelBase
    {
        private object valueField;
        public object Value
        {
            get { return this.valueField; }
            set
            {
                this.valueField = value;
                this.OnPropertyChanged("Value");
            }
        }
        private DisplayTypes type;
        public DisplayTypes Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
                // Value itself is unchanged here; raising it lets bindings on Value refresh after
                // the type switch.
                this.OnPropertyChanged("Value");
            }
        }
    }

    public class TypeTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        /// <summary>
        /// If the resource key is missing or is not a DataTemplate, the result is null. Items that
        /// are not SampleViewModel go to the base selector.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            DataTemplate template = null;
            SampleViewModel viewModel = item as SampleViewModel;

            if (viewModel != null)
            {
                switch (viewModel.Type)
                {
                    case DisplayTypes.Text:
                        template = Application.Current.Resources["TextValueTemplate"] as DataTemplate;
                        break;
                    case DisplayTypes.Bool:
                        template = Application.Current.Resources["BoolValueTemplate"] as DataTemplate;
                        break;
                }
            }
            else
            {
                template = base.SelectTemplate(item, container);
            }
            return template;
        }
    }
}
