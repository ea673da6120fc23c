namespace velrora.pro.api.K8s;

public enum Database
{
    /// <summary>
    /// MySQL / MariaDB
    /// </summary>
    MARIADB,
    /// <summary>
    /// MySQL
    /// </summary>
    MYSQL,
    /// <summary>
    /// PostgreSQL
    /// </summary>
    POSTGRES,
    /// <summary>
    /// Microsoft SQL Server
    /// </summary>
    MSSQL,
    /// <summary>
    /// MongoDB
    /// </summary>
    MONGODB,
    /// <summary>
    /// Redis
    /// </summary>
    REDIS,
    /// <summary>
    /// ElasticSearch / OpenSearch
    /// </summary>
    ELASTIC
}
