/*
 * Holds one time unit: its enum ID, display name, and allowed minimum, maximum and step; unitIndex
 * starts at -1 and toString returns the name.
 */
namespace ZeitrelaisKonfigurator {
  using System;

  public class timeValueUnit {
    public int unitIndex;
    public en_timeUnits unitID;
    public String unitName;
    public int minVal;
    public int maxVal;
    public int incVal;


    public timeValueUnit(en_timeUnits id, String name, int min, int max, int increase) {

      unitIndex = -1;

      unitID = id;
      unitName = name;
      minVal = min;
      maxVal = max;
      incVal = increase;
    }

    public string toString() {
      return unitName;
    }
  }
}
