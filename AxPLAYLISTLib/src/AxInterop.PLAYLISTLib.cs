/*
 * Wraps a COM ActiveX playlist control so it can be hosted on a Windows Forms form through AxHost.
 * AxHost calls AttachInterfaces to cast the live control into the ocx field, then CreateSink to
 * connect an event sink, and DetachSink to disconnect it again. Each public method throws
 * InvalidActiveXStateException while ocx is null and otherwise forwards its arguments unchanged to
 * the COM object, returning whatever it returns. Selection-change notifications reach subscribers
 * of OnSelectionChanged through the internal RaiseOnOnSelectionChanged method.
 */
namespace AxPLAYLISTLib
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;


  /// <summary>
  /// PlayList ActiveX control
  /// </summary>
  [DesignTimeVisible(true), System.Windows.Forms.AxHost.ClsidAttribute("{21181707-9dd8-11d3-b0c4-0050043a2f5b}"), DefaultEvent("OnSelectionChanged")]
  public class AxPlayList : AxHost
  {
    /// <summary>
    /// Stays null until AttachInterfaces casts successfully; because a failed cast is swallowed, a
    /// null here is what makes every wrapper method throw instead of calling through.
    /// </summary>
    private PLAYLISTLib._DPlayList ocx;
    private AxPlayListEventMulticaster eventMulticaster;
    /// <summary>
    /// Holds the connection point advise made in CreateSink; DetachSink uses it to disconnect, and
    /// if CreateSink failed it stays null and the resulting exception in DetachSink is swallowed.
    /// </summary>
    private ConnectionPointCookie cookie;

    /// <summary>
    /// Backing delegate for OnSelectionChanged; null whenever no handler is subscribed.
    /// </summary>
    private EventHandler onSelectionChanged;

    /// <summary>
    /// The CLSID string passed to AxHost matches the ClsidAttribute on the class and identifies
    /// which COM control AxHost instantiates.
    /// </summary>
    public AxPlayList() : base ("21181707-9dd8-11d3-b0c4-0050043a2f5b")
    {
    }

    public event EventHandler OnSelectionChanged
    {
      // Synchronized locks the instance, so concurrent add and remove calls cannot lose a handler
      // while the delegate is being combined or removed.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add 
      {
        onSelectionChanged += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove 
      {
        onSelectionChanged -= value;
      }
    }

    #region ActiveX Methods

    /// <summary>
    /// The Int16 result comes straight from the control; this wrapper gives it no meaning of its
    /// own.
    /// </summary>
    public virtual System.Int16 SearchForSongs(string fileExtension, string startingDir)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SearchForSongs", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.SearchForSongs(fileExtension, startingDir);
    }
    				

    public virtual void UseExternalWindow(string title, System.Int16 width)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("UseExternalWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.UseExternalWindow(title, width);
    }
    				

    public virtual string GetCurrentSong()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("GetCurrentSong", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.GetCurrentSong();
    }
    				

    public virtual int SelectNextSong()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SelectNextSong", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.SelectNextSong();
    }
    				

    /// <summary>
    /// The three components are forwarded as Int16 with no range check, so the control alone
    /// decides how out-of-range values are treated; the same holds for SetTextColor and
    /// SetTextBkColor.
    /// </summary>
    public virtual void SetBkColor(System.Int16 red, System.Int16 green, System.Int16 blue)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SetBkColor", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.SetBkColor(red, green, blue);
    }
    				

    public virtual void SetTextColor(System.Int16 red, System.Int16 green, System.Int16 blue)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SetTextColor", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.SetTextColor(red, green, blue);
    }
    				

    public virtual void SetTextBkColor(System.Int16 red, System.Int16 green, System.Int16 blue)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SetTextBkColor", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.SetTextBkColor(red, green, blue);
    }
    				

    public virtual void ClearList()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("ClearList", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.ClearList();
    }
    				

    public virtual string GetCurrentSongTitle()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("GetCurrentSongTitle", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.GetCurrentSongTitle();
    }
    				

    public virtual void SelectFirstSong()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SelectFirstSong", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.SelectFirstSong();
    }
    				

    public virtual int SelectPreviousSong()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SelectPreviousSong", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.SelectPreviousSong();
    }
    				

    public virtual void SelectRandomSong()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("SelectRandomSong", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.SelectRandomSong();
    }
    				

    public virtual void CloseExternalWindow()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("CloseExternalWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.CloseExternalWindow();
    }
    				

    public virtual System.Int16 GetNumberOfSongs()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("GetNumberOfSongs", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.GetNumberOfSongs();
    }
    				

    /// <summary>
    /// Save and Load report the control's own success flag; a false return is not turned into an
    /// exception here.
    /// </summary>
    public virtual bool Save(string path)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("Save", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.Save(path);
    }
    				

    public virtual bool Load(string path)
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("Load", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.Load(path);
    }
    				

    public virtual System.Int16 GetCurrentSongIndex()
    {
      if (ocx == null) 
      {
        throw new AxHost.InvalidActiveXStateException("GetCurrentSongIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      return ocx.GetCurrentSongIndex();
    }
    				
  
    #endregion

    /// <summary>
    /// Runs after AttachInterfaces, so ocx is already the control (or null); any failure is
    /// swallowed, leaving the control usable but with no events raised.
    /// </summary>
    protected override void CreateSink() 
    {
      try 
      {
        // The multicaster must exist before the cookie, since ConnectionPointCookie registers it
        // as the sink for the _DPlayListEvents connection point.
        eventMulticaster = new AxPlayListEventMulticaster(this);
        cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(PLAYLISTLib._DPlayListEvents));
      }
      catch (Exception) 
      {
      }
    }

    protected override void DetachSink()
    {
      try 
      {
        cookie.Disconnect();
      }
      catch (Exception)
      {
      }
    }

    protected override void AttachInterfaces() 
    {
      try 
      {
        // GetOcx returns the underlying COM object; casting to _DPlayList exposes the methods the
        // wrappers above call.
        ocx = (PLAYLISTLib._DPlayList)GetOcx();
      }
      catch (Exception) 
      {
      }
    }

    internal void RaiseOnOnSelectionChanged(object sender, EventArgs e)
    {
      // The null check avoids a NullReferenceException when nobody has subscribed to
      // OnSelectionChanged.
      if (onSelectionChanged != null)
        onSelectionChanged(sender, e);
    }
  }
}
