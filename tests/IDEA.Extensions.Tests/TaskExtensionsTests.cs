/*
 * Checks Await, which routes a task's outcome to callbacks: one for completion, one for errors,
 * and an optional one for cancellation.
 */
namespace IDEA.Extensions.Tests;

public class TaskExtensionsTests
{
    /// <summary>
    /// The task is created already cancelled, so it ends with neither a result nor an error.
    /// </summary>
    private static readonly Task<int> Cancelled = Task.FromCanceled<int>(new CancellationToken(true));

    [Fact]
    public void AwaitRunsTheCompletedCallback()
    {
        var done = false;
        var result = 0;
        Task.CompletedTask.Await(() => done = true, null);
        Task.FromResult(5).Await(r => result = r, null);
        // The checks come straight after Await, so they rely on the callbacks for already finished
        // tasks having run before Await returns.
        Assert.True(done);
        Assert.Equal(5, result);
    }

    [Fact]
    public void AwaitRoutesErrorsToTheErrorCallback()
    {
        Exception? fault = null, thrown = null;
        Task.FromException(new TimeoutException()).Await(null, e => fault = e);
        Task.CompletedTask.Await(() => throw new FormatException(), e => thrown = e);
        Assert.IsType<TimeoutException>(fault);
        Assert.IsType<FormatException>(thrown);
    }

    [Fact]
    public void AwaitRoutesCancellationApartFromErrors()
    {
        Exception? error = null, twoCallbackError = null;
        OperationCanceledException? cancelled = null;
        Cancelled.Await(_ => { }, e => error = e, c => cancelled = c);
        Cancelled.Await(_ => { }, e => twoCallbackError = e);
        Assert.NotNull(cancelled);
        Assert.Null(error);
        // With no cancellation callback, cancellation reaches the error callback as
        // TaskCanceledException.
        Assert.IsType<TaskCanceledException>(twoCallbackError);
        Task.FromException<int>(new TimeoutException()).Await(_ => { }, e => error = e, c => { });
        Assert.IsType<TimeoutException>(error);
    }
}
