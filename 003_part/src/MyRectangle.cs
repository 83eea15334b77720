/// <summary>
/// Stores a form's position and size alongside separate window bounds, and tests points only
/// against the window bounds.
/// </summary>
public struct MyRectangle 
{
    public int frmLeft;
    public int frmTop;
    public int Width;
    public int Hight;
    public int winLeft;
    public int winTop;
    public int winRight;
    public int winBottom;
    public MyRectangle(int Left, int Top, int Width, int Hight) 
    {
        frmLeft = Left;
        frmTop = Top;
        this.Width = Width;
        this.Hight = Hight;
        // The window bounds start at zero, so IsInside returns false for every point until they
        // are assigned.
        winLeft = 0;
        winTop = 0;
        winRight = 0;
        winBottom = 0;
    }
    public bool IsInside(int X, int Y)
    {
        bool bInside;
        // Edges count as outside: with winLeft 0 and winRight 10, X values of 0 and 10 both fail.
        if ((X > winLeft && X < winRight && Y > winTop && Y < winBottom))
        {
            bInside=true;
        }
        else
            bInside=false;
        return bInside;
      
    }
}
