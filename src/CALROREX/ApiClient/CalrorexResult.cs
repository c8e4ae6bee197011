namespace CALROREX.ApiClient
{
    public class CalrorexResult<T>
    {
        public CalrorexStatus Status { get; set; }
        public T Value { get; set; }
        public string Message { get; set; }
        public bool IsOk { get { return Status == CalrorexStatus.Ok; } }
    }
}
