/*
 * Enum of application runtimes and database engines; UNDEFINED is zero, so it is the default
 * value.
 */
namespace velrora.pro.api.K8s;

public enum ApplicationType
{
    UNDEFINED,
    DOCKER,
    PHPFPM,
    DOTNET,
    NODEJS,
    PYTHON,
    MARIADB,
    MYSQL,
    POSTGRESQL,
    MSSSQL,
    MONGODB,
    REDIS
}
