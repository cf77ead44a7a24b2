namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Content view drawn by BradadexBaseControlHandler (registered in MauiProgram).
/// </summary>
public class BradadexBaseControl : ContentView
{
}
