/*
 * Two-value enum telling whether an app exists or was not found.
 */
namespace velrora.pro.api.K8s;

public enum AppState
{
    EXISTS, NOTFOUND
}
