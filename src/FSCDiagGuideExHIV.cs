/// <summary>
/// The diagnosis guide's HIV example: as FSCdiagGuideExample, with yellow squares walking to the
/// HIV shape.
/// </summary>
public class FSCDiagGuideExHIV : FSCdiagGuideExample
{
    void Awake()
    {
        whiteSquares = false;
    }
}
