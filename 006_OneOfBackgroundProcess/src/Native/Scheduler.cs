/*
 * Creates a native scheduler, registers success, step and failure callbacks on it, and turns each
 * callback into a .NET event whose sender is a Device built from the native source pointer. The
 * delegate fields keep the registered callbacks referenced, and disposal or finalization destroys
 * the native scheduler once.
 */
using System;

namespace OneOf.BackgroundProcess.Native {
/// <summary>
/// Scheduler class for scripted jobs
/// </summary>
public class Scheduler : IDisposable {
  /// <summary>
  /// Create a new scheduler instance
  /// </summary>
  public Scheduler() {
    IntPtr result = IntPtr.Zero;
    // The native call fills result by reference, and Handle must be set before the callbacks are
    // registered against it.
    TorterenAudio.CheckResult(TorterenAudio.CreateScheduler(ref result));
    Handle = result;
    this.scriptSuccess = new TorterenAudio.ScriptSuccess(this.OnSuccess);
    TorterenAudio.CheckResult(TorterenAudio.SetSchedulerSuccessCallback(Handle, this.scriptSuccess));
    this.scriptStep = new TorterenAudio.ScriptStep(this.OnStep);
    TorterenAudio.CheckResult(TorterenAudio.SetSchedulerStepCallback(Handle, this.scriptStep));
    this.scriptFail = new TorterenAudio.ScriptFail(this.OnFail);
    TorterenAudio.CheckResult(TorterenAudio.SetSchedulerFailCallback(Handle, this.scriptFail));
  }

  /// <summary>
  /// Event for when a script succeeds
  /// </summary>
  public event EventHandler<ScriptSucceededArgs>? ScriptSucceeded;

  /// <summary>
  /// Event for when a script steps
  /// </summary>
  public event EventHandler<ScriptSteppedArgs>? ScriptStepped;

  /// <summary>
  /// Event for when a script fails
  /// </summary>
  public event EventHandler? ScriptFailed;

  /// <summary>
  /// Holding the delegates here stops the garbage collector from collecting them while native code
  /// can still call them.
  /// </summary>
  private TorterenAudio.ScriptSuccess? scriptSuccess;
  private TorterenAudio.ScriptStep? scriptStep;
  private TorterenAudio.ScriptFail? scriptFail;

  ~Scheduler() => Dispose(false);
  public IntPtr Handle { get; protected set; }

  private void OnSuccess(IntPtr src, Value res, IntPtr userData) =>
      ScriptSucceeded?.Invoke(new Device(src), new ScriptSucceededArgs {
        Result = res
      });

  private void OnStep(IntPtr src, Value res, IntPtr userData) =>
      ScriptStepped?.Invoke(new Device(src), new ScriptSteppedArgs {
        StepId = res
      });

  /// <summary>
  /// Failure carries no payload, so the event args are null.
  /// </summary>
  private void OnFail(IntPtr src, IntPtr userData) =>
      ScriptFailed?.Invoke(new Device(src), null);

  private bool disposedValue;
  protected virtual void Dispose(bool disposing) {
    // The flag makes DestroyScheduler run at most once, even if Dispose is called again.
    if (!disposedValue) {
      if (disposing) {
        this.scriptSuccess = null;
        this.scriptStep = null;
        this.scriptFail = null;
      }
      TorterenAudio.CheckResult(TorterenAudio.DestroyScheduler(Handle));
      disposedValue = true;
    }
  }
  public void Dispose() {
    Dispose(disposing: true);
    // The native scheduler is already destroyed, so the finalizer must not run Dispose(false) a
    // second time.
    GC.SuppressFinalize(this);
  }
}
}
