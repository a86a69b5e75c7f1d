/// <summary>
/// Movers take a state; time defaults to 0.3 and height to 10.
/// </summary>
public interface IMoveObj{
    void Move(int state, float time = 0.3f, float height = 10f);
}
