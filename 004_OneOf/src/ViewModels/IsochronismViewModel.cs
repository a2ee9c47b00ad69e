/*
 * Compares two measurements by keeping a third, computed Measurement built from the built-in
 * parameter set with an isochronism display. The constructor gives the result every orientation
 * position that is active in either input. Each input's position is also enabled in the other
 * input when that input has a display set. The result is computed once at construction and again
 * on every PropertyChanged from M1. Changes on M0 do not trigger a recompute. Setters pass true to
 * SetProperty, so changes are also broadcast through the recipient's messenger.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using OneOf.Core.Models;

namespace OneOf.ViewModels
{
public class IsochronismViewModel :
ObservableRecipient
{
private Measurement _m0;
private Measurement _m1;
private Measurement _isochronism;
private string _m0Title;
private string _m1Title;

    public IsochronismViewModel(Measurement m0, Measurement m1, string title0, string title1)
    {
        M0 = m0;
        M1 = m1;
        M0Title = title0;
        M1Title = title1;
        M1.PropertyChanged += M1_PropertyChanged;
        Isochronism = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
        Isochronism.ParameterSet.DisplayParameterSet = DisplayParameterSet.CreateIsochronism();
        // Cleared first, so the result shows only the positions enabled by the two loops below.
        Isochronism.ParameterSet.DisplayParameterSet.OrientationDisplayList.Clear();
        foreach (var z in m0.ActiveOrientedMeasurements)
        {
            Isochronism.ParameterSet.DisplayParameterSet.OrientationDisplayList.Enable(z.Position, true);
            if (m1.ParameterSet?.DisplayParameterSet != null)
                m1.ParameterSet.DisplayParameterSet.OrientationDisplayList.Enable(z.Position, true);
        }

        foreach (var z in m1.ActiveOrientedMeasurements)
        {
            Isochronism.ParameterSet.DisplayParameterSet.OrientationDisplayList.Enable(z.Position, true);
            if (m0.ParameterSet?.DisplayParameterSet != null)
                m0.ParameterSet.DisplayParameterSet.OrientationDisplayList.Enable(z.Position, true);
        }

        // Runs after the orientation lists are aligned, so the first result covers the combined
        // set of positions.
        Isochronism.Isochronism(M0, M1);
        M0.Name = title0;
        // The titles are copied onto the measurements' names after the first computation.
        M1.Name = title1;
    }

    private void M1_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        Isochronism.Isochronism(M0, M1);
    }

    /// <summary>
    /// Removes the handler from M1. Without it, M1 keeps this view model reachable and keeps
    /// recomputing after the view is gone.
    /// </summary>
    public void Cleanup()
    {
        M1.PropertyChanged -= M1_PropertyChanged;
    }

    public Measurement M0
    {
        get => _m0;
        set => SetProperty(ref _m0, value, true);
    }

    public Measurement M1
    {
        get => _m1;
        set => SetProperty(ref _m1, value, true);
    }

    public Measurement Isochronism
    {
        get => _isochronism;
        set => SetProperty(ref _isochronism, value, true);
    }

    public string M0Title
    {
        get => _m0Title;
        set => SetProperty(ref _m0Title, value, true);
    }

    public string M1Title
    {
        get => _m1Title;
        set => SetProperty(ref _m1Title, value, true);
    }
}
}
