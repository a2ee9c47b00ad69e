/*
 * Edits one StaticOperation through two-way bindings to its properties, hiding the speed and
 * position-mode pickers unless the root sequence's device type is Motion. Choosing a position mode
 * shows either the two angle boxes or the standard-position list, and Undefined hides both.
 * Unloading clears DataContext.
 */
using CommunicationApi.Enums;

using Microsoft.UI.Xaml.Controls;

using OneOf.Core;
using OneOf.Core.Models;

using System;
using System.Collections.Generic;
using System.Linq;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

// The User Control item template is documented at https://go.microsoft.com/fwlink/?LinkId=234236

namespace OneOf.Components;

public sealed partial class StaticOperationEditor : UserControl
{
    /// <summary>
    /// The default is null, so the bound paths have nothing to read until an operation is assigned.
    /// </summary>
    public static readonly DependencyProperty OperationProperty = DependencyProperty.Register("Operation", typeof(StaticOperation), typeof(StaticOperationEditor), new PropertyMetadata(null));
    public StaticOperation Operation
    {
        get => (StaticOperation)GetValue(OperationProperty);
        set => SetValue(OperationProperty, value);
    }
    /// <summary>
    /// These are plain properties without change notification, and x:Bind defaults to one-time, so
    /// a list assigned after the bindings load won't reach its combo box.
    /// </summary>
    public List<MovementSpeed> MovementSpeeds { get; set; }
    public List<PosMode> PositionModes { get; set; }
    public List<DevicePosition> DevicePositions { get; set; }
    public StaticOperationEditor()
    {
        MovementSpeeds = Enum.GetValues(typeof(MovementSpeed)).Cast<MovementSpeed>().ToList();
        PositionModes = Enum.GetValues(typeof(PosMode)).Cast<PosMode>().ToList();
        DevicePositions = Enum.GetValues(typeof(DevicePosition)).Cast<DevicePosition>().ToList();
        InitializeComponent();
    }

    ~StaticOperationEditor()
    {
    }

    void StaticOperationEditor_Loaded(object sender, RoutedEventArgs e)
    {
    }
    void StaticOperationEditor_Unloaded(object sender, RoutedEventArgs e)
    {
        DataContext = null;
    }

    void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first added item counts; an empty selection or a non-PosMode item leaves
        // visibility unchanged.
        var selectedItem = e.AddedItems.FirstOrDefault();

        if(selectedItem is PosMode mode)
        {
            switch(mode)
            {
                case PosMode.Angles:
                    {
                        AnglesInput.Visibility = Visibility.Visible;
                        StdPosInput.Visibility = Visibility.Collapsed;
                        break;
                    }
                case PosMode.Standard:
                    {
                        AnglesInput.Visibility = Visibility.Collapsed;
                        StdPosInput.Visibility = Visibility.Visible;
                        break;
                    }
                // There is no default case, so any other PosMode value also leaves both inputs as
                // they were.
                case PosMode.Random:
                    {
                        AnglesInput.Visibility = Visibility.Collapsed;
                        StdPosInput.Visibility = Visibility.Collapsed;
                        break;
                    }
            }
        }
    }
}
