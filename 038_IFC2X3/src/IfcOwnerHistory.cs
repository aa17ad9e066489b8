/*
 * Records who owns an object and with which application, along with its state, change action and
 * timestamps, and writes these eight attributes in declaration order as a Part 21 record. Users
 * and applications are entities and are written as "#" references. State, change action and the
 * timestamps are values written by their own writers. The convenience constructor sets the owning
 * user, the application, a NOCHANGE action and a creation stamp. It leaves State and the
 * last-modified fields null, so those print as "$".
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcOwnerHistory: P21Instance {
    [ImmediateAttribute]
    public IfcPersonAndOrganization OwningUser;
    [ImmediateAttribute]
    public IfcApplication OwningApplication;
    [ImmediateAttribute]
    public IfcStateEnum State;
    [ImmediateAttribute]
    public IfcChangeActionEnum ChangeAction;
    [ImmediateAttribute]
    public IfcTimeStamp LastModifiedDate;
    [ImmediateAttribute]
    public IfcPersonAndOrganization LastModifyingUser;
    [ImmediateAttribute]
    public IfcApplication LastModifyingApplication;
    [ImmediateAttribute]
    public IfcTimeStamp CreationDate;

    public IfcOwnerHistory() { }

    /// <summary>
    /// Part 21 readers match values by position, so this order of eight slots must follow the
    /// declaration order exactly.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      // All eight slots use the same three-way rule: null gives "$", IsDerived gives "*", and
      // otherwise a reference or a value is written. The commas are written unconditionally, so
      // each slot keeps its position even when it is empty.
      if (OwningUser == null) { p21File.Write("$"); }
      else if (OwningUser.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + OwningUser.EIN); }
      p21File.Write(",");
      if (OwningApplication == null) { p21File.Write("$"); }
      else if (OwningApplication.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + OwningApplication.EIN); }
      p21File.Write(",");
      if (State == null) { p21File.Write("$"); }
      else if (State.IsDerived) { p21File.Write("*"); }
      else { State.WriteToP21(p21File); }
      p21File.Write(",");
      if (ChangeAction == null) { p21File.Write("$"); }
      else if (ChangeAction.IsDerived) { p21File.Write("*"); }
      else { ChangeAction.WriteToP21(p21File); }
      p21File.Write(",");
      if (LastModifiedDate == null) { p21File.Write("$"); }
      else if (LastModifiedDate.IsDerived) { p21File.Write("*"); }
      else { LastModifiedDate.WriteToP21(p21File); }
      p21File.Write(",");
      if (LastModifyingUser == null) { p21File.Write("$"); }
      else if (LastModifyingUser.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + LastModifyingUser.EIN); }
      p21File.Write(",");
      if (LastModifyingApplication == null) { p21File.Write("$"); }
      else if (LastModifyingApplication.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + LastModifyingApplication.EIN); }
      p21File.Write(",");
      if (CreationDate == null) { p21File.Write("$"); }
      else if (CreationDate.IsDerived) { p21File.Write("*"); }
      else { CreationDate.WriteToP21(p21File); }
      p21File.Write(")");
    }

    public IfcOwnerHistory(IfcPersonAndOrganization owningUser, IfcApplication application) {
      // Only the owning user is checked. A null application is accepted and is later written as
      // "$".
      if (owningUser == null) throw new ArgumentNullException("owningUser");
      OwningUser = owningUser;
      OwningApplication = application;
      // State is not set here, so a record built by this constructor writes "$" in its third slot
      // and NOCHANGE in its fourth.
      ChangeAction = IfcChangeActionEnum.NOCHANGE;
      CreationDate = IfcTimeStamp.GetTimeStamp();
    }
  }
}
