/*
 * Declares callback types that return nothing: six take no arguments, luuthuvienmau_Delegate takes
 * an int and a string, and HideFormDelegate takes a FormTarget.
 */
using BravaTia;

public delegate void LoadAnhHc_Delegate();
public delegate void PanelRefreshCallback();
public delegate void RefreshCallback();


public delegate void luuthuvienmau_Delegate(int id, string name);
public delegate void unClick_Picturebox();
public delegate void closeForm_ChonBaogia();


public delegate void HideFormDelegate(FormTarget target);
public delegate void dsKinh_Refresh_Delegate();
