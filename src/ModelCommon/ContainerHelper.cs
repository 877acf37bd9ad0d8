/*
 * Exposes one static, settable Unity container that other helpers resolve services from, such as
 * the logger in ExceptionHelper.
 */
using Unity;

public static class ContainerHelper
{
    public static IUnityContainer s_unityContainer;
}
