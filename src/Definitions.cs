namespace ZeitrelaisKonfigurator {

  /// <summary>
  /// Time units of t1..t4. MainForm.txLimits is indexed by the numeric value.
  /// </summary>
  public enum en_timeUnits {
    ms50ms,
    ms1s,
    s10s,
    s100s,
    h1h,
    zero
  }

  /// <summary>
  /// Operating modes in opModeCB item order; the rows of MainForm.txEnable follow it.
  /// </summary>
  public enum en_operatingModes {
    timingRelayOff,
    timingRelayOn,
    timingRelayMake,
    timingRelayBreak,
    timingDebouncedImpulse,
    timingTimerImpulse,
    timingTimerPause,
    timingImpulseSwitch,
    timing2StepDelay,
    edgeDetectionRising,
    edgeDetectionFalling,
    edgeDetectionEither,
    watchdog
  }

  public delegate void ProgressBarDelegate(int progressProzent);

  public delegate void DownloadOkBTNDelegate(object sender, System.EventArgs e);
}
