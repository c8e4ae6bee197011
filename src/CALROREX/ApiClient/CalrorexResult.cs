/*
 * Carries a call's outcome. Ok sets status Ok and a value, Fail sets the given status and a
 * message, and IsOk compares the status with Ok.
 */
namespace CALROREX.ApiClient
{
    public class CalrorexResult<T>
    {
        public CalrorexStatus Status { get; set; }
        public T Value { get; set; }
        public string Message { get; set; }
        public bool IsOk { get { return Status == CalrorexStatus.Ok; } }

        public static CalrorexResult<T> Ok(T value)
        {
            return new CalrorexResult<T> { Status = CalrorexStatus.Ok, Value = value };
        }

        public static CalrorexResult<T> Fail(CalrorexStatus status, string message)
        {
            return new CalrorexResult<T> { Status = status, Message = message };
        }
    }
}
