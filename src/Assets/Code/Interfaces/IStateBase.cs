namespace Assets.Code.Interfaces
{
    // A state of the level. StateManager runs StateUpdate every frame and ShowIt on every GUI event.
    public interface IStateBase
    {
        void StateUpdate();
        void ShowIt();
    }
}
