/*
 * Shows live signal data as vertical bars that glide toward each new frame instead of jumping.
 * Arrays set through Data are copied into _data under a lock and flagged. Canvas_Update, run by
 * the animated canvas loop, takes the bars now on screen as the start and interpolates toward the
 * new values over _animationTime, and the draw handler paints the result. When the device is not
 * working, the targets become zero so the bars sink away. Nothing animates until a device is
 * assigned.
 */
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.UI.Xaml;
using OneOf.Core.Models;
using System;
using System.Linq;
using System.Threading;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
	public sealed partial class ScopeGraph : UserControl
    {
        bool _acceptRefresh;
        float[] _data;
        readonly object _dataLock = new object();
        /// <summary>
        /// Per-bar end values, start values and currently displayed values of the running
        /// animation; Canvas_Update keeps all three the same length as _data.
        /// </summary>
        float[] _targetPositions;
        float[] _sourcePositions;
        float[] _nextPositions;
        float _animationTime;
        DateTime _lastUpdate;
        DateTime _firstAnimationUpdate;
        /// <summary>
        /// Set by OnDataChanged and cleared by Canvas_Update once the new frame is taken over, so a
        /// frame the update loop could not lock is picked up on a later tick.
        /// </summary>
        bool _dataUpdated;
        Color _foreground;
        AccousticDevice _device;
        /// <summary>
        /// True while the bars are sinking to zero, so the animation clock is restarted only on the
        /// first idle tick.
        /// </summary>
        bool _goingBackTo0;

        Guid Guid { get; set; }
        public static readonly DependencyProperty ScopeForegroundProperty =
            DependencyProperty.Register("ScopeForeground", typeof(Color), typeof(ScopeGraph), new PropertyMetadata(Colors.White, OnForegroundColorChanged));
        public static readonly DependencyProperty DeviceProperty =
            DependencyProperty.Register("Device", typeof(AccousticDevice), typeof(ScopeGraph), new PropertyMetadata(null, OnDeviceChanged));
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(float[]), typeof(ScopeGraph), new PropertyMetadata(null, OnDataChanged));

        /// <summary>
        /// Frames are shown at once and the bars glide to each new frame in 200 ms.
        /// </summary>
        public ScopeGraph()
        {
            _data = new float[0];
            _targetPositions = new float[0];
            _sourcePositions = new float[0];
            _nextPositions = new float[0];
            _animationTime = 200;
            _acceptRefresh = true;
            _foreground = ScopeForeground;
            InitializeComponent();
        }

        ~ScopeGraph()
        {
            
        }

        bool _canvasEventsRegistered;

        /// <summary>
        /// Hooks the canvas loop once, from whichever comes first of the load and the device.
        /// </summary>
        private void RegisterCanvasEvent()
        {
            if (_canvasEventsRegistered || canvas == null)
            {
                return;
            }
            canvas.Draw += CanvasAnimatedControl_Draw;
            canvas.Update += Canvas_Update;
            canvas.Paused = !_acceptRefresh;
            _canvasEventsRegistered = true;
        }


        private void ScopeGraph_Loaded(object sender, RoutedEventArgs e)
        {
            RegisterCanvasEvent();
        }

        public Color ScopeForeground
        {
            set
            {
                SetValue(ScopeForegroundProperty, value);
            }

            get
            {
                return (Color)GetValue(ScopeForegroundProperty);
            }
        }

        public AccousticDevice Device
        {
            set
            {
                SetValue(DeviceProperty, value);

            }
            get
            {
                return (AccousticDevice)GetValue(DeviceProperty);
            }
        }

        private static void OnDeviceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScopeGraph graph = d as ScopeGraph;
            var me = e.NewValue as AccousticDevice;
            // A null device is ignored, leaving the previous one in _device; both this handler and
            // ScopeGraph_Loaded call RegisterCanvasEvent.
            if (me != null)
            {
                graph._device = me;

                graph.RegisterCanvasEvent();
            }
        }

        public float[] Data
        {
            get
            {
                return (float[])GetValue(DataProperty);
            }
            set
            {
                SetValue(DataProperty, value);
            }
        }

        private static void OnDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            ScopeGraph graph = d as ScopeGraph;

            if (graph._device == null || !graph.AcceptRefresh)
            {
                return;
            }

            float[] newValue = e.NewValue as float[];
            if (newValue == null)
            {
                return;
            }

            lock (graph._dataLock)
            {
                // Resizing the buffer when the array length changes keeps Array.Copy within bounds
                // for both arrays.
                if (graph._data.Length != newValue.Length)
                {
                    graph._data = new float[newValue.Length];
                }
                Array.Copy(newValue, graph._data, graph._data.Length);

            }
            graph._dataUpdated = true;
            graph._goingBackTo0 = false;
        }

        private static void OnForegroundColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScopeGraph graph = d as ScopeGraph;
            graph._foreground = (Color)e.NewValue;

        }


        public bool IsOverview { get; set; }

        public bool AcceptRefresh
        {
            get
            {
                return _acceptRefresh;
            }
            set
            {
                _acceptRefresh = value;
                if (canvas != null)
                    canvas.Paused = !_acceptRefresh;
            }
        }

        private void CanvasAnimatedControl_Draw(ICanvasAnimatedControl sender, CanvasAnimatedDrawEventArgs args)
        {
            if (_device == null)
            {
                return;
            }

            var size = sender.Size;

            float width = (float)size.Width,
                height = (float)size.Height;


            float numberOfPoints = _data.Length;
            // Bars are spaced by width over the number of values and drawn from the bottom edge
            // upward, a value of 1 reaching the top. For example, 300 pixels and 100 values give
            // bars every 3 pixels, 3.2 pixels wide so neighbours overlap slightly.
            float pointWidth = width / numberOfPoints;
            for (int i = 0; i < _nextPositions.Length; i++)
            {
                args.DrawingSession.DrawLine(i * pointWidth, height, i * pointWidth, height - _nextPositions[i] * height, _foreground, pointWidth + 0.2f);
            }

        }


        private void Canvas_Update(ICanvasAnimatedControl sender, CanvasAnimatedUpdateEventArgs args)
        {
            if (_device == null)
            {
                return;
            }

            if (_dataUpdated)
            {
                // TryEnter keeps the update loop from blocking on OnDataChanged; if the lock is
                // busy, _dataUpdated stays set and the copy is retried next tick.
                if (Monitor.TryEnter(_dataLock))
                {
                    try
                    {
                        if (_data.Length != _targetPositions.Length)
                        {
                            _targetPositions = new float[_data.Length];
                            _sourcePositions = new float[_data.Length];
                            _nextPositions = new float[_data.Length];
                        }
                        Array.Copy(_data, _targetPositions, _targetPositions.Length);
                        // The values on screen become the new start, so a frame arriving
                        // mid-animation continues from where the bars are rather than jumping.
                        Array.Copy(_nextPositions, _sourcePositions, _sourcePositions.Length);
                        _lastUpdate = DateTime.Now;
                        _firstAnimationUpdate = _lastUpdate;
                        _dataUpdated = false;
                    }
                    finally
                    {
                        Monitor.Exit(_dataLock);
                    }
                }
            }


            float itME = (float)(DateTime.Now - _firstAnimationUpdate).TotalMilliseconds;

            // Each idle tick copies the shown values into the start and aims at zero, so the decay
            // compounds. At a fraction of 0.25 a bar at 0.8 drops to 0.6, and once the elapsed
            // time reaches _animationTime every bar is 0.
            if (_device != null && !_device.IsWorking)
            {
                for (int i = 0; i < _targetPositions.Length; i++)
                {
                    _sourcePositions[i] = _nextPositions[i];
                }

                for (int i = 0; i < _targetPositions.Length; i++)
                {
                    _targetPositions[i] = 0;
                }

                if (!_goingBackTo0)
                {
                    _lastUpdate = DateTime.Now;
                    _firstAnimationUpdate = _lastUpdate;
                    itME = (float)(DateTime.Now - _firstAnimationUpdate).TotalMilliseconds;
                }
                _goingBackTo0 = true;
            }

            float curveDelta = itME / _animationTime;

            // Clamping holds each bar at its target after the animation time has passed; for
            // example start 0.2, target 0.6 and half the time elapsed give 0.4.
            curveDelta = Math.Min(1, curveDelta);

            for (int i = 0; i < _targetPositions.Length; i++)
            {
                float value = _targetPositions[i] - _sourcePositions[i];
                _nextPositions[i] = _sourcePositions[i] + value * curveDelta;
            }
        }

    }

}
