/*
 * Runs an interactive simplex-style search that pushes function1 upward over four parameters kept
 * in the box [-1, 1]. The static class hand2 holds the current set of numOParas + 1 designs. Each
 * button click calls findNew3, which drops the design with the lowest z, then steps from the
 * centroid of the remaining designs along the unit normal of the hyperplane they span, away from
 * the dropped point, and adds the new design. The step length lives in optimPara: it grows or
 * shrinks with the angle between this step and the previous one, and it is halved whenever the new
 * point would leave the box. Every step is logged to history and plotted on three OxyPlot charts,
 * so the window constructor seeds the hand before any click can happen.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Linq;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using OxyPlot.Wpf;
using LineSeries = OxyPlot.Wpf.LineSeries;
using LinearAxis = OxyPlot.Wpf.LinearAxis;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public string Title { get; private set; }
        /// <summary>
        /// Each of these collections is created in the constructor as an ObservableCollection and
        /// used as a chart's ItemsSource, so adding a point is enough to extend that line.
        /// </summary>
        public IList<DataPoint> Points { get; private set; }
        public IList<DataPoint> PointsConfidence { get; private set; }
        public IList<DataPoint> PointsChangeVec { get; private set; }
        public IList<DataPoint> PointsStepLen { get; private set; }
        /// <summary>
        /// Holds the search settings and running state, all static and shared by every Design2,
        /// hand2 and the window.
        /// </summary>
        public static class optimPara
        {
            /// <summary>
            /// Next id to hand out; idIssue returns the current value and then advances it, so the
            /// first design gets 1.
            /// </summary>
            public static int id = 1;
            public static int numOParas = 4;
            /// <summary>
            /// Largest angle, in degrees, found by the latest compareNewVec2Rec call; the button
            /// handler reads it after findNew3 for the ChangeInVec plot and label.
            /// </summary>
            public static double maxVecDiff = 0;
            public static double[,] bounds = new double[,] { { -1, 1 }, { -1, 1 } };
            public static double EqualTriDis = (2 * Math.Pow(Math.Cos(0.523599), numOParas - 1));
            /// <summary>
            /// Multiplied by 0.75 each time findNew3 has to pull a new point back into the box, so
            /// it only ever decreases.
            /// </summary>
            public static double confidence = 1;
            /// <summary>
            /// Starting step length; findNew3 rescales it on every iteration, so its value carries
            /// over from click to click.
            /// </summary>
            public static double stepLen = (0.3);

            /// <summary>
            /// Increments first and returns the previous value, so consecutive calls give 1, 2, 3
            /// and so on.
            /// </summary>
            public static int idIssue()
            {
                id++;
                return (id - 1);
            }
            /// <summary>
            /// The argument is not used; the result is uniform in [-1, 1) because NextDouble lies
            /// in [0, 1).
            /// </summary>
            public static double randParaVal(int x)
            {
                double min = -1;
                double max = 1;
                double range = max - min;
                return (min + (range) * maths.rand.NextDouble());
            }
            public static List<double[]> inputHis = new List<double[]>();
            public static List<double> resultHis = new List<double>();
        }
        /// <summary>
        /// One candidate point: para holds its coordinates and z holds function1 of them. Only the
        /// array constructor fills z itself; the others need a later calc call.
        /// </summary>
        public class Design2
        {
            public List<double> para = new List<double>();
            public double z;
            public int id;
            
            #region Constructors
            /// <summary>
            /// Copies the values, evaluates z straight away and then takes an id. This is the
            /// constructor findNew3 uses for each new design.
            /// </summary>
            public Design2(double[] input)
            {
                for (int i = 0; i < input.Count(); i++)
                {
                    this.para.Add(input[i]);
                }
                this.z = function1(para);
                this.id = optimPara.idIssue();
            }
            /// <summary>
            /// Random point in the box; z stays 0 until calc is called.
            /// </summary>
            public Design2()
            {
                id = optimPara.idIssue();
                for (int i = 0; i < optimPara.numOParas; i++)
                {
                    this.para.Add(optimPara.randParaVal(i));
                }
            }
            /// <summary>
            /// Puts the same value in every coordinate. Because a literal such as 0 is an int, a
            /// call like new Design2(0) picks the int overload below, not this one.
            /// </summary>
            public Design2(double input)
            {
                id = optimPara.idIssue();
                for (int i = 0; i < optimPara.numOParas; i++)
                {
                    this.para.Add(input);
                }
            }
            /// <summary>
            /// Jitters design k of the current hand: each coordinate becomes the old value plus up
            /// to ±0.1, and the draw is repeated until it lands in [-1, 1]. The hand must already
            /// hold an entry at index k.
            /// </summary>
            public Design2(int k)
            {
                double vecTem = -2.0;
                for (int i = 0; i < optimPara.numOParas; i++)
                {
                    vecTem = -2;
                    // Resetting vecTem to -2 before the loop makes sure at least one draw happens
                    // for each coordinate.
                    while (vecTem < -1 || vecTem > 1)
                    {
                        vecTem = hand2.currentHand[k].para[i] + 0.1 * optimPara.randParaVal(i);
                    };
                    this.para.Add(vecTem);
                }
                id = optimPara.idIssue();
            }
            #endregion
            /// <summary>
            /// Re-evaluates z from the current para; needed after para is edited or after a
            /// constructor that does not compute z.
            /// </summary>
            public void calc()
            {
                this.z = function1(para);
            }
        }
        /// <summary>
        /// Snapshot of one findNew3 iteration. intDes holds references to the designs that were
        /// kept, not copies; the other fields are filled in at the end of findNew3.
        /// </summary>
        public class historicRun
        {
            public List<Design2> intDes = new List<Design2>();
            /// <summary>
            /// Coordinates of the design removed in this iteration.
            /// </summary>
            public List<double> discardedDesign = new List<double>();
            public double confidenceInOut;
            /// <summary>
            /// Unit search direction used for the step, already flipped to point away from the
            /// discarded design.
            /// </summary>
            public List<double> progressVector = new List<double>();
            public double hyperPlaneSize;
            public double stepLength;
            public double changeInVec;
            public List<double> midPnt = new List<double>();
            public Design2 newDes;

        }
        /// <summary>
        /// Append-only log with one historicRun per call to findNew3, in call order.
        /// </summary>
        public static class history
        {
            public static List<historicRun> historyList  = new List<historicRun>();
            /// <summary>
            /// Returns the step length from each logged run, oldest first; returns an empty list
            /// before the first iteration.
            /// </summary>
            public static List<double> StepLenHis()
            {
                List<double> stepHisto = new List<double>();
                for (int i = 0; i < historyList.Count; i++)
                {
                    stepHisto.Add(historyList[i].stepLength);
                }
                return stepHisto;
            }
        }
        /// <summary>
        /// Owns the live hand of designs and the record of recent step directions that findNew3 and
        /// compareNewVec2Rec update.
        /// </summary>
        public static class hand2
        {
            public static List<Design2> currentHand = new List<Design2>();
            /// <summary>
            /// Scratch list used only inside findNew3 to find the lowest z; it is cleared before
            /// and after use.
            /// </summary>
            public static List<double> h2 = new List<double>();
            /// <summary>
            /// Recent search directions. It is seeded with one vector of 0.5s, and
            /// compareNewVec2Rec trims it so that each new step is compared only with the one
            /// before it.
            /// </summary>
            public static List<List<double>> vecRec = new List<List<double>>();

            /// <summary>
            /// Builds one random design and then numOParas designs through Design2(int) with k = 0,
            /// so each of those is a ±0.1 jitter of the first. Directions are seeded as in the
            /// other setup methods.
            /// </summary>
            public static void setRandomhand()
            {
                currentHand.Add(new Design2());
                currentHand[0].calc();
                for (int i = 1; i < optimPara.numOParas + 1; i++)
                {
                    currentHand.Add(new Design2(0));
                    currentHand[currentHand.Count() - 1].calc();
                }
                vecRec.Add(new List<double>());
                for (int i = 0; i < optimPara.numOParas; i++)
                {
                    vecRec[0].Add(0.5);
                }
            }
            /// <summary>
            /// Builds numOParas + 1 designs so that they form a right-angled simplex. Design 0 has
            /// every coordinate equal to initial, and design i adds spread to coordinate i-1. For
            /// example, (0.7, 0.2) gives (0.7,0.7,0.7,0.7), then (0.9,0.7,0.7,0.7), and so on up to
            /// (0.7,0.7,0.7,0.9). This assumes currentHand starts empty, because the loop indexes
            /// the designs it has just added.
            /// </summary>
            public static void setRandomhand2(double initial, double spread)
            {
                currentHand.Add(new Design2(initial));
                currentHand[0].calc();
                for (int i = 1; i < optimPara.numOParas + 1; i++)
                {
                    currentHand.Add(new Design2(initial));
                    // The offset is applied after construction, so the following calc is what
                    // gives this design its correct z.
                    currentHand[i].para[i - 1] = currentHand[i].para[i - 1] + spread;
                    currentHand[i].calc();
                }
                vecRec.Add(new List<double>());
                for (int i = 0; i < optimPara.numOParas; i++)
                {
                    vecRec[0].Add(0.5);
                }
            }
            /// <summary>
            /// Fixed starting hand of four three-coordinate designs, each with one coordinate 0.1
            /// below 0.8.
            /// </summary>
            public static void setNonRandomhand()
            {
                currentHand.Add(new Design2(new double[] { 0.8, 0.8, 0.8 }));
                currentHand[0].calc();
                currentHand.Add(new Design2(new double[] { 0.7, 0.8, 0.8 }));
                currentHand[1].calc();
                currentHand.Add(new Design2(new double[] { 0.8, 0.7, 0.8 }));
                currentHand[2].calc();
                currentHand.Add(new Design2(new double[] { 0.8, 0.8, 0.7 }));
                currentHand[3].calc();
                vecRec.Add(new List<double>());
                for (int i = 0; i < optimPara.numOParas; i++)
                {
                    vecRec[0].Add(0.5);
                }
            }
            /// <summary>
            /// Returns a factor for the step length from the angle between the new direction and
            /// the stored ones, and stores the largest angle in optimPara.maxVecDiff. An angle
            /// above 179 degrees gives 0.4, above 90 gives 0.7, and anything else gives 1.5. For
            /// example, a stepLen of 0.3 with a 30 degree turn becomes 0.45.
            /// </summary>
            public static double compareNewVec2Rec(List<double> input)
            {
                optimPara.maxVecDiff = 0;
                double difference = 0;
                // On the first call vecRec holds only the seed, so nothing is removed. After that
                // it holds two entries, and dropping the oldest leaves just the previous step to
                // compare against.
                if (vecRec.Count > 1)
                {
                    vecRec.RemoveAt(0);
                }
                for (int i = 0; i < vecRec.Count; i++)
                {
                    difference = maths.angleBetweenVectors(input, vecRec[i]);
                    if (difference > optimPara.maxVecDiff)
                    {
                        optimPara.maxVecDiff = difference;
                    }
                }
                vecRec.Add(input);

                if (optimPara.maxVecDiff > 179)
                {
                    return 0.4;
                }
                if (optimPara.maxVecDiff > 90)
                {
                    return 0.7;
                }
                return 1.5;
            }
            /// <summary>
            /// One search iteration. It removes the design with the lowest z and logs the rest,
            /// then finds the centroid and the unit normal of the remaining designs. It points the
            /// normal away from the discarded design and scales the step by the direction change.
            /// It then shrinks the step until the new point lies in [-1, 1], adds that design, and
            /// finishes the history entry.
            /// </summary>
            public static void findNew3()
            {
                #region findIndex for worst output
                h2.Clear();
                for (int i = 0; i < currentHand.Count(); i++)
                {
                    h2.Add(currentHand[i].z);
                }
                // IndexOf returns the first position of the minimum, so on ties the earliest
                // design is dropped.
                int mP = h2.IndexOf(h2.Min());
                h2.Clear();
                #endregion

                #region Initialise the variables
                List<double> mid = new List<double>();
                List<double> step = new List<double>();
                List<double> discard = new List<double>();
                discard.AddRange(currentHand[mP].para);
                // After this removal the hand holds numOParas designs, which is exactly the number
                // of points findNormal needs to span a hyperplane.
                currentHand.RemoveAt(mP);
                #endregion
                #region recording the current hand
                historicRun historyRun = new historicRun();
                for (int i = 0; i < currentHand.Count; i++)
                {
                    historyRun.intDes.Add(currentHand[i]);
                }
                history.historyList.Add(historyRun);
                #endregion

                // Centroid of the kept designs; the new point is placed relative to it.
                mid = maths.findMid(currentHand);


                // Unit vector orthogonal to every edge between the kept designs.
                step.AddRange(maths.findNormal(currentHand));

                List<double> midByStep = new List<double>();

                List<double> fComp = new List<double>();
                List<double> fComp2 = new List<double>();
                // Squared distance from the discarded design to each of the two candidates, mid +
                // step and mid - step.
                for (int i = 0; i < mid.Count; i++)
                {

                    fComp.Add(Math.Pow((mid[i] + step[i] - discard[i]), 2));
                    fComp2.Add(Math.Pow((mid[i] - step[i] - discard[i]), 2));
                }
                // Makes mid + step the candidate farther from the discarded design, so the search
                // moves away from the worst point; on an exact tie the direction is flipped.
                if (!(fComp.Sum() > fComp2.Sum()))
                {
                    for (int i = 0; i < step.Count; i++)
                    {
                        step[i] = -step[i];
                    }
                }
                

                // The factor comes from the angle to the previous direction, so stepLen changes on
                // every call and keeps its new value for the next one.
                optimPara.stepLen = optimPara.stepLen * compareNewVec2Rec(step);

                for (int i = 0; i < step.Count; i++)
                {
                    midByStep.Add(mid[i] + optimPara.stepLen * step[i]);
                }

                // Each pass halves stepLen and moves the point back by the new, smaller amount, so
                // the point always equals mid + stepLen * step. For example, with L = 0.4 the
                // point goes from mid + 0.4s to mid + 0.2s and then to mid + 0.1s.
                while (midByStep.Max() > 1 || midByStep.Min() < -1)
                {
                    optimPara.stepLen *= 0.5;
                    optimPara.confidence *= 0.75;
                    for (int i = 0; i < step.Count; i++)
                    {
                        midByStep[i] = midByStep[i] - optimPara.stepLen * step[i];
                    }
                }
                // The array constructor already computes z, so the calc on the next line gives the
                // same value.
                currentHand.Add(new Design2(midByStep.ToArray()));
                currentHand[currentHand.Count - 1].calc();
                #region add to record
                // Fills in the entry created earlier in this call, which is the last one in
                // historyList.
                history.historyList[history.historyList.Count - 1].midPnt.AddRange(mid);
                history.historyList[history.historyList.Count - 1].confidenceInOut = optimPara.confidence;
                history.historyList[history.historyList.Count - 1].discardedDesign.AddRange(discard);
                history.historyList[history.historyList.Count - 1].progressVector.AddRange(step);
                history.historyList[history.historyList.Count - 1].stepLength = optimPara.stepLen;
                history.historyList[history.historyList.Count - 1].changeInVec = optimPara.maxVecDiff;
                history.historyList[history.historyList.Count - 1].newDes = currentHand[currentHand.Count - 1];
                #endregion

            }
        }
        /// <summary>
        /// Builds the window, seeds the hand and sets up the three charts. No data is plotted until
        /// the first click.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // The hand is seeded here so that the button handler and findNew3 always find
            // numOParas + 1 designs.
            InitializeValues();

            #region setup plot value
            this.Points = new ObservableCollection<DataPoint>();
            var series = new LineSeries { ItemsSource = this.Points };
            this.Plot1.Series.Add(series);
            this.Plot1.PlotMargins = new Thickness(35);
            this.Plot1.Title = "Function Response";
            #endregion

            #region setup plot for change in seach direction
            this.PointsChangeVec = new ObservableCollection<DataPoint>();
            var series2 = new LineSeries { ItemsSource = this.PointsChangeVec };
            this.PlotChangeVec.Series.Add(series2);
            this.PlotChangeVec.PlotMargins = new Thickness(35, 30, 10, 25);
            this.PlotChangeVec.Title="ChangeInVec";
            // The fixed range from -1 to 181 covers every angle that angleBetweenVectors can
            // return, from 0 to 180 degrees.
            this.PlotChangeVec.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Maximum =181,Minimum=-1,MinorGridlineStyle = LineStyle.Dot });
            this.PlotChangeVec.Axes.Add(new LinearAxis{Position= AxisPosition.Bottom, MinorGridlineStyle = LineStyle.Dot});
            #endregion

            #region setup plot for the length of steps
            this.PointsStepLen = new ObservableCollection<DataPoint>();
            var series3 = new LineSeries { ItemsSource = this.PointsStepLen };
            this.PlotStepLen.Series.Add(series3);
            this.PlotStepLen.PlotMargins = new Thickness(35, 30, 10, 25);
            this.PlotStepLen.Title= "Step Length";
            #endregion
        }
        /// <summary>
        /// Start the search from every coordinate at 0.7, with each neighbouring design offset by
        /// 0.2 along one axis.
        /// </summary>
        public void InitializeValues()
        {
            hand2.setRandomhand2(0.7, 0.2);
        }

        /// <summary>
        /// Runs one iteration per click. It shows the newest design before the step, calls
        /// findNew3, plots the new design's z, the angle and the step length against its id, then
        /// shows the new design and the best design now in the hand. The four label groups assume
        /// each design has at least four parameters.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Before findNew3 runs, the last design in the hand is the one added by the previous
            // click, or the last seed design on the first click.
            Label_Last1.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count()-1].para[0], 3);
            Label_Last2.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[1], 3);
            Label_Last3.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[2], 3);
            Label_Last4.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[3], 3);
            Label_Last_Results.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].z,3);

            // Replaces the lowest-scoring design, so the last design in the hand afterwards is the
            // new point.
            hand2.findNew3();
            Points.Add(new DataPoint(hand2.currentHand[hand2.currentHand.Count() - 1].id, hand2.currentHand[hand2.currentHand.Count() - 1].z));
            this.Plot1.RefreshPlot();

            PointsChangeVec.Add(new DataPoint(hand2.currentHand[hand2.currentHand.Count() - 1].id, optimPara.maxVecDiff));
            this.PlotChangeVec.RefreshPlot();

            PointsStepLen.Add(new DataPoint(hand2.currentHand[hand2.currentHand.Count() - 1].id, optimPara.stepLen));
            this.PlotStepLen.RefreshPlot();

            Label_New1.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[0], 3);
            Label_New2.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[1], 3);
            Label_New3.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[2], 3);
            Label_New4.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].para[3], 3);
            Label_New_Results.Content = Math.Round(hand2.currentHand[hand2.currentHand.Count() - 1].z, 3);

            // Finds the design with the highest z. Since maxRecord starts at 0, index 0 is kept if
            // no z is above 0; function1 of in-box points is always positive.
            int highest = 0;
            double maxRecord = 0;
            for (int i = 0; i < hand2.currentHand.Count; i++)
            {
                if (hand2.currentHand[i].z > maxRecord)
                {
                    highest = i;
                    maxRecord = hand2.currentHand[i].z;
                }
            }
            Label_Highest1.Content = Math.Round(hand2.currentHand[highest].para[0], 3);
            Label_Highest2.Content = Math.Round(hand2.currentHand[highest].para[1], 3);
            Label_Highest3.Content = Math.Round(hand2.currentHand[highest].para[2], 3);
            Label_Highest4.Content = Math.Round(hand2.currentHand[highest].para[3], 3);
            Label_Highest_Result.Content = Math.Round(hand2.currentHand[highest].z, 3);
            changeVecV.Content = Math.Round(optimPara.maxVecDiff, 2) + " Deg";
            StepLenV.Content = Math.Round(optimPara.stepLen, 4);

        }

        /// <summary>
        /// Linear-algebra and geometry helpers that findNew3 uses to find the centroid, the normal
        /// and the change in direction.
        /// </summary>
        public static class maths
        {
            #region other function
            public static Random rand = new Random();
            /// <summary>
            /// Standard row-by-column product. If the inner dimensions differ, it writes to the
            /// console and ends the whole process with exit code -1.
            /// </summary>
            public static double[,] MultiplyMatrix(double[,] a, double[,] b)
            {
                double[,] c = new double[a.GetLength(0), b.GetLength(1)];
                if (a.GetLength(1) == b.GetLength(0))
                {
                    for (int row = 0; row < c.GetLength(0); row++)
                    {
                        for (int col = 0; col < c.GetLength(1); col++)
                        {
                            c[row, col] = 0;
                            for (int mm = 0; mm < a.GetLength(1); mm++)
                            {
                                c[row, col] = c[row, col] + a[row, mm] * b[mm, col];
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("\n Number of columns in First Matrix should be equal to Number of rows in Second Matrix.");
                    Console.WriteLine("\n Please re-enter correct dimensions.");
                    Environment.Exit(-1);
                }
                return c;
            }
            /// <summary>
            /// Euclidean length of (a, b); angleBetweenVectors calls it repeatedly to build up a
            /// vector norm.
            /// </summary>
            public static double pythag(double a, double b)
            {
                return Math.Sqrt((a * a) + (b * b));
            }

            #region recursive operator to compute determinant
            //find determinant
            public static double determinant(double[,] array)
            {
                // Cofactor expansion along the first row, recursing on minors down to a 2x2 base
                // case. For a 3x3 matrix this gives three 2x2 determinants with alternating signs.
                double sum = 0;
                double c = 0;

                if (array.GetLength(0) == 2) //Terminating Condition: Determinant calculation for 2x2 matrix
                {
                    c = (array[0, 0] * array[1, 1]) - (array[0, 1] * array[1, 0]);
                }
                else
                {
                    // Runs once, for row 0 only.
                    for (int rowAxis = 0; rowAxis < 1; rowAxis++) //row is static
                    {
                        for (int colAxis = 0; colAxis < array.GetLength(1); colAxis++) //going across matrix
                        {
                            // Math.Pow(-1, colAxis) gives the alternating signs +, -, + across the
                            // row.
                            sum = (determinant(fillNewArr(array, rowAxis, colAxis))) * (Math.Pow(-1, colAxis) * array[rowAxis, colAxis]);

                            c = c + sum;
                        }
                    }
                }
                return c;
            }
            //receiving part of the determinant function
            //start with already formulated copy minus the column and row that's being operated on
            public static double[,] fillNewArr(double[,] originalArr, int row, int col)
            {
                // Returns the minor, that is a copy without the given row and column, keeping the
                // order of the remaining entries.
                double[,] newArr = new double[originalArr.GetLength(0) - 1, originalArr.GetLength(1) - 1];
                int rowLooper = 0;
                int newRowLooper = 0;
                for (; rowLooper < originalArr.GetLength(0); rowLooper++)
                {
                    if (rowLooper != row)
                    {
                        int colLooper = 0;
                        int newColLooper = 0;
                        for (; colLooper < originalArr.GetLength(1); colLooper++)
                        {
                            if (colLooper != col)
                            {
                                newArr[newRowLooper, newColLooper] = originalArr[rowLooper, colLooper];
                                newColLooper++;
                            }
                        }
                        newRowLooper++;
                    }
                }
                return newArr;
            }







            #endregion
            #endregion
            #region find Necessary information
            //Find the unitary vector point to the worst solution
            public static List<double> findNormal(List<Design2> arg)
            {
                // Generalized cross product. It takes the differences from the first design to the
                // next sizeOPara-1 designs, then for each coordinate i takes the determinant with
                // column i removed and sign (-1)^i, and divides by the length. With four
                // parameters this gives three 3x3 minors. The vector size is read from
                // hand2.currentHand[0], so arg is expected to be that hand.
                int sizeOPara = hand2.currentHand[0].para.Count();
                List<double> temp = new List<double>();
                List<double> temp2 = new List<double>();

                double[,] detMat = new double[sizeOPara - 1, sizeOPara - 1];
                double pytho = 0;
                List<List<double>> solvetemp = new List<List<double>>();
                // The two-point case returns the in-plane perpendicular (y0 - y1, x1 - x0), scaled
                // to unit length.
                if (arg.Count == 2)
                {
                    List<double> val = new List<double> { arg[0].para[1] - arg[1].para[1], arg[1].para[0] - arg[0].para[0] };
                    pytho = pythag(val[0], val[1]);
                    val[0] = val[0] / pytho;
                    val[1] = val[1] / pytho;
                    return val;
                }
                for (int i = 1; i < sizeOPara; i++)
                {
                    solvetemp.Add(new List<double>());
                    for (int j = 0; j < sizeOPara; j++)
                    {
                        solvetemp[i - 1].Add(arg[i].para[j] - arg[0].para[j]);
                    }
                }

                for (int i = 0; i < sizeOPara; i++)
                {
                    for (int j = 0; j < sizeOPara - 1; j++)
                    {
                        temp.AddRange(solvetemp[j]);
                        temp.RemoveAt(i);
                        for (int k = 0; k < sizeOPara - 1; k++)
                        {
                            detMat[j, k] = temp[k];
                        }
                        temp.Clear();
                    }
                    temp2.Add((determinant(detMat) * Math.Pow(-1, i)));
                    pytho += temp2[i] * temp2[i];
                }
                for (int k = 0; k < temp2.Count; k++)
                {
                    temp2[k] = (temp2[k] / Math.Pow(pytho, 0.5));
                }
                return temp2;
            }
            //Find the midpoint of the hyperplane
            public static List<double> findMid(List<Design2> arg)
            {
                // Mean of each coordinate across all given designs.
                int sizeOArg = arg.Count();
                int sizeOPara = arg[0].para.Count();
                List<double> mid = new List<double>();
                double sum = 0;
                for (int j = 0; j < sizeOPara; j++)
                {
                    for (int i = 0; i < sizeOArg; i++)
                    {
                        sum += arg[i].para[j];
                    }
                    mid.Add(sum / sizeOArg);
                    sum = 0;
                }
                return mid;
            }
            //Computes the size of current hyperplane
            public static double findSizeOHyperPlane(List<double> input)
            {
                // Averages the Euclidean distance from a point to the first input.Count designs of
                // the current hand, using numOParas coordinates for each.
                int sizeOInput = input.Count();
                double finalDistance = 0.0;
                double distance = 0.0;
                for (int i = 0; i < input.Count; i++)
                {
                    distance = 0;
                    for (int j = 0; j < optimPara.numOParas; j++)
                    {
                        distance += Math.Pow((hand2.currentHand[i].para[j] - input[j]), 2);
                    }
                    finalDistance += Math.Pow(distance, 0.5);
                }
                finalDistance /= sizeOInput;
                return finalDistance;
            }
            //compare how large is the difference between two vectors
            public static double angleBetweenVectors(List<double> vec1, List<double> vec2)
            {
                // Returns the angle in degrees between two equal-length vectors. If the vectors
                // are exact opposites, the sum of |v1+v2| is 0 and 180 is returned directly.
                if (vec1.Count != vec2.Count)
                {
                    throw new ArgumentException("Length of vectors dont match");
                }
                double tesVal = 0;
                for (int i = 0; i < vec1.Count; i++)
                {
                    tesVal += Math.Abs(vec1[i] + vec2[i]);
                }
                if (tesVal == 0)
                {
                    return 180;
                }
                double numerator = 0;
                double denominator1 = 0;
                double denominator2 = 0;
                // The norms are built up by chaining pythag, which gives the square root of the
                // sum of squares.
                for (int i = 0; i < vec1.Count; i++)
                {
                    numerator += vec1[i] * vec2[i];
                    denominator1 = pythag(denominator1, vec1[i]);
                    denominator2 = pythag(denominator2, vec2[i]);
                }
                return Math.Abs(180 * Math.Acos(numerator / (denominator1 * denominator2)) / Math.PI);
            }

            #endregion
        }
        /// <summary>
        /// Adds cos(36° × |x|) for each coordinate. Inside [-1, 1] each term lies between cos 36°
        /// and 1, so with four parameters the maximum is 4 at the origin. For example, 0.7 gives
        /// cos 25.2° ≈ 0.905 for that coordinate.
        /// </summary>
        public static double function1(List<double> input)
        {
            double funcResp = 0;
            for (int i = 0; i < input.Count; i++)
            {
                funcResp += Math.Cos(36 * Math.PI / 180 * Math.Abs(input[i]));
            }
            return funcResp;
            
        }

        
    }
}
