using System;
using System.Collections.Generic;

namespace Velledex.EA.WinUIForms.TestCalc
{
  /// <summary>
  /// Interface that obligates some given implementation to have a public method to
  /// start a test and events for receiving test results and add to report requests.
  /// </summary>
  internal interface ITestCalcView
  {
    /// <summary>
    /// Called by Initialize method and any logic in the gets and sets methods 
    /// of the properties and events created in this view.
    /// The implementor of the interface must called databindings method here.
    /// </summary>
    void DataBind();

    /// <summary>
    /// Test parameters (a dictionary between the name of the test parameter
    ///and its value) necessary to conduct a test.
    /// </summary>
    Dictionary<string, TestCalcDecoratorUnit> Parameters { get; }

    /// <summary>
    /// Event that is fired when the user actually wants flow transmitter to 
    /// calculate given input parameters.
    /// </summary>
    event EventHandler Calculate;

    /// <summary>
    /// Event that is fired when the  user clicks the button to add the result of
    /// the test to report data.
    /// </summary>
    event EventHandler AddToReport;

    /// <summary>
    /// Event that is fired when the form is closing.
    /// </summary>
    event EventHandler ClosingForm;
  }
}
