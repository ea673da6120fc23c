/*
 * Three quota tiers; JUNIOR is zero, so it is the default value.
 */
namespace velrora.pro.api.K8s;

public enum QuotaModel
{
    JUNIOR,
    MIDDLE,
    SENIOR
}
