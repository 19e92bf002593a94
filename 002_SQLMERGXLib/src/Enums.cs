/*
 * Defines the integer option and status codes that the COM merge and error interfaces in this
 * namespace take and return. Each member has an explicit value, so the numbers passed across the
 * COM boundary stay fixed even if members are reordered.
 */
namespace SQLMERGXLib {

  public enum DATASOURCE_TYPE : int {
    SQL_SERVER = 0,
    ODBC_DSN = 1,
    JET4_DATABASE = 2,
    OLEDB_DATASOURCE = 3,
    EXCHANGE = 4,
    ORACLE = 5,
    DB2_UNIVERSAL = 6,
  }

  public enum DBADDOPTION : int {
    EXISTING_DATABASE = 0,
    CREATE_DATABASE = 1,
    ATTACH_DATABASE = 2,
    ATTACH_SUBSCRIPTION = 3,
    REGISTER_SUBSCRIPTION = 4,
  }

  public enum DBDROPOPTION : int {
    LEAVE_DATABASE = 0,
    DROP_DATABASE = 1,
    UNREGISTER_SUBSCRIPTION = 2,
  }

  public enum ERRORSOURCE_TYPE : int {
    INVALID_SOURCE_TYPE = 0,
    SQL_COMMAND = 1,
    REPL_CONTROL = 2,
    OPERATING_SYSTEM = 3,
    ODBC_API = 4,
    SQLSERVER_ENGINE = 5,
    NET_LIBRARY = 6,
    SQLDMO = 7,
    MERGE_PROVIDER = 8,
    MERGE_PROCESS = 9,
  }

  /// <summary>
  /// Numbering starts at 1, so default(EXCHANGE_TYPE), which is 0, names no member. The same holds
  /// for SUBSCRIPTION_PRIORITY_TYPE and SYNCHRONIZATION_TYPE below.
  /// </summary>
  public enum EXCHANGE_TYPE : int {
    UPLOAD = 1,
    DOWNLOAD = 2,
    BIDIRECTIONAL = 3,
  }

  public enum FILECREATE_OPTION : int {
    CREATE_NEW_FILE = 0,
    OVERWRITE_EXISTING_FILE = 1,
  }

  public enum FILE_TRANSFER_TYPE : int {
    FILETRANSFERUNC = 0,
    FILETRANSFERFTP = 1,
  }

  public enum NETWORK_TYPE : int {
    DEFAULT_NETWORK = 0,
    TCPIP_SOCKETS = 1,
    MULTI_PROTOCOL = 2,
  }

  public enum SECURITY_TYPE : int {
    DB_AUTHENTICATION = 0,
    NT_AUTHENTICATION = 1,
  }

  /// <summary>
  /// SUCCESS is 0, which is also what the event sink helper returns when no Status handler is
  /// attached, because it returns a default-constructed value.
  /// </summary>
  public enum STATUS_RETURN_CODE : int {
    SUCCESS = 0,
    CANCEL = 1,
  }

  public enum SUBSCRIPTION_HOST : int {
    NONE = 0,
    SYNC_MANAGER = 1,
  }

  public enum SUBSCRIPTION_PRIORITY_TYPE : int {
    GLOBAL_PRIORITY = 1,
    LOCAL_PRIORITY = 2,
  }

  public enum SUBSCRIPTION_TYPE : int {
    PUSH = 0,
    PULL = 1,
    ANONYMOUS = 2,
  }

  public enum SYNCHRONIZATION_TYPE : int {
    AUTOMATIC = 1,
    NOSYNC = 2,
  }

  public enum VALIDATE_TYPE : int {
    NO_VALIDATION = 0,
    ROWCOUNT_ONLY = 1,
    ROWCOUNT_AND_CHECKSUM = 2,
    FAST_ROWCOUNT_ONLY = 3,
    FAST_ROWCOUNT_AND_CHECKSUM = 4,
    ROWCOUNT_AND_BINARYCHECKSUM = 5,
    FAST_ROWCOUNT_AND_BINARYCHECKSUM = 6,
  }
}
