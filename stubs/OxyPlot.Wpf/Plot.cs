// Stand-in for the OxyPlot.Wpf package, which NuGet does not serve here. It holds only what
// src/MainWindow.xaml and src/MainWindow.xaml.cs use and hands the work on to OxyPlot.Core: each
// Plot keeps a PlotModel that its Series, Axes, Title and PlotMargins stand for. Drawing the model
// is the renderer's part, which is not rebuilt: this Plot draws nothing.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using OxyPlot;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    public class Plot : Control
    {
        private readonly PlotModel model = new PlotModel();

        public ElementCollection<Series.Series> Series
        {
            get { return model.Series; }
        }

        public ElementCollection<Axes.Axis> Axes
        {
            get { return model.Axes; }
        }

        public string Title
        {
            get { return model.Title; }
            set { model.Title = value; }
        }

        public Thickness PlotMargins
        {
            get { return new Thickness(model.PlotMargins.Left, model.PlotMargins.Top, model.PlotMargins.Right, model.PlotMargins.Bottom); }
            set { model.PlotMargins = new OxyThickness(value.Left, value.Top, value.Right, value.Bottom); }
        }

        /// <summary>
        /// Updates the model from its series' items, so that it holds the points added since.
        /// </summary>
        public void RefreshPlot()
        {
            ((IPlotModel)model).Update(true);
        }
    }

    public class LineSeries : OxyPlot.Series.LineSeries
    {
    }

    public class LinearAxis : OxyPlot.Axes.LinearAxis
    {
    }
}
