/*
 * Edits one ContinuousOperation through two-way bindings to its properties: measuring, speed, how
 * alpha is chosen (the angle box shows only for a fixed alpha), duration and the infinite flag.
 */
using CommunicationApi.Enums;

using OneOf.Core.Models;

using System;
using System.Collections.Generic;
using System.Linq;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components;

public sealed partial class ContinuousOperationEditor : UserControl
{
    public static readonly DependencyProperty OperationProperty = DependencyProperty.Register("Operation", typeof(ContinuousOperation), typeof(ContinuousOperationEditor), new PropertyMetadata(null));
    public ContinuousOperation Operation
    {
        get => (ContinuousOperation)GetValue(OperationProperty);
        set => SetValue(OperationProperty, value);
    }
    public List<MovementSpeed> MovementSpeeds { get; set; }
    public List<AlphaMode> AlphaModes { get; set; }
    public ContinuousOperationEditor()
    {
        MovementSpeeds = Enum.GetValues(typeof(MovementSpeed)).Cast<MovementSpeed>().ToList();
        AlphaModes = Enum.GetValues(typeof(AlphaMode)).Cast<AlphaMode>().ToList();
        InitializeComponent();
    }
}
