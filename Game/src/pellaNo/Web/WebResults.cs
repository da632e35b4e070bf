/*
 * Outcome of a web send and how a result is triaged. Each enum ends with a count member, not a
 * real outcome.
 */
using pellaNo.GameSystems;
using pellaNo.Serialization;

namespace pellaNo.Web {
  public enum SendResult { Success = 0, NetworkError, RemoteError, ResultCount }
  public enum TriageResult { Handle = 0, IgnoreForNow, Discard, Count }
}
