namespace Velledex.EA.Entities
{
  /// <summary>
  /// EANDouble class is object contains value that data type is double
  /// support for Caching, Precalculation and etc
  /// </summary>
  public class EANDouble : IChangeable, IResetable
  {
    /// <summary>
    /// Current value. It is null after Clear and with the default constructor.
    /// </summary>
    private double? current;
    /// <summary>
    /// The first value assigned through Value after ResetFlag was false. Reset returns to it, and
    /// Freeze overwrites it.
    /// </summary>
    private double? original;
    private bool reset;
    private bool status;

    /// <summary>
    /// Constructor
    /// </summary>
    public EANDouble()
    {
      current = null;
      status = false;
      reset = false;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="value"> double value </param>
    public EANDouble(double? value)
    {
      current = value;
      status = false;
      reset = false;
    }

    /// <summary>
    /// Value - Gets or sets the value from double
    /// </summary>
    public double? Value
    {
      get
      {
        return current;
      }
      set
      {
        // Only the first assignment while ResetFlag is false records the original value. After
        // that, assignments change only current.
        if (!ResetFlag)
        {
          current = value;
          original = current;
          ResetFlag = true;
        }
        // Any assignment marks the number changed, even one to the same value.
        status = true;
        current = value;
      }
    }

    /// <summary>
    /// Changed - Gets or sets changed state
    /// </summary>
    public bool Changed
    {
      get
      {
        return status;
      }

      set
      {
        status = value;
      }
    }

    /// <summary>
    /// ResetFlag - Gets or sets ResetFlag state
    /// </summary>
    public bool ResetFlag
    {
      get
      {
        return reset;
      }

      set
      {
        reset = value;
      }
    }

    /// <summary>
    /// Reset - resets difference between new and old values
    /// </summary>
    public void Reset()
    {
      if (ResetFlag)
      {
        // Restores the original value but leaves Changed as it was.
        current = original;
      }
    }

    /// <summary>
    /// Freeze - freeze current value state
    /// </summary>
    public void Freeze()
    {
      original = current;
    }

   /// <summary>
    /// Clear - clears value 
    /// </summary>   
    public void Clear()
    {
      current = null;
      status = false;
    }

    /// <summary>
    ///Constructor
    /// </summary>
    /// <param name="value"> integer value </param>
    public EANDouble(int value)
    {
      // The int is widened to double without loss; for example, 3 is stored as 3.0.
      current = (double)value;
      status = false;
      reset = false;
    }

    /// <summary>
    /// Convert to int32
    /// </summary>
    /// <returns> integer value </returns>
    public int ToInt32()
    {
      // Throws InvalidOperationException when current is null. The cast truncates toward zero, so
      // 2.9 gives 2 and -2.9 gives -2.
      return (int)current.Value;
    }

    /// <summary>
    /// Convert to double
    /// </summary>
    /// <returns> double value </returns>
    public double? Todouble()
    {
      return current;
    }

    /// <summary>
    /// Conversion from double to EANDouble class.
    /// </summary>
    /// <param name="value">initial value</param>
    /// <returns>EANDouble object.</returns>

    public static implicit operator EANDouble(double? value)
    {
      return new EANDouble(value);
    }

    /// <summary>
    /// Conversion from integer to EANDouble class.
    /// </summary>
    /// <param name="value">initial value</param>
    /// <returns>EANDouble object.</returns>

    public static implicit operator EANDouble(int value)
    {
      return new EANDouble(value);
    }

    /// <summary>
    /// Conversion from EANDouble to double.
    /// </summary>
    /// <param name="eValue">EANDouble object source to convert.</param>
    /// <returns>double result of conversion.</returns>
    public static explicit operator double?(EANDouble eValue)
    {
      // Throws NullReferenceException when eValue is null.
      return eValue.Todouble();
    }

    /// <summary>
    /// Conversion from EANDouble to int class.
    /// </summary>
    /// <param name="eValue">EANDouble object source to convert.</param>
    /// <returns>int result of conversion.</returns>
    public static explicit operator int(EANDouble eValue)
    {
      return eValue.ToInt32();
    }
  }
}
