/*
 * Starts watching a task without the caller awaiting it, and reports the outcome through
 * callbacks. Because each method is async void, it returns to its caller at the first incomplete
 * await, and the callbacks run later on the captured context.
 */
using System;
using System.Threading.Tasks;

namespace IDEA.Extensions;

public static class TaskExtensions
{
    public static async void Await(this Task task,  
        Action? CompletedCallback, 
        Action<Exception>? errorCallback)
    {
        try
        {
            await task;
            // An exception thrown by the completion callback is caught below and passed to
            // errorCallback.
            CompletedCallback?.Invoke();
        }
        catch (Exception ex)
        {
            errorCallback?.Invoke(ex);
        }
    }
    
    public static async void Await<T>(this Task<T> task, 
        Action<T>? CompletedCallback, 
        Action<Exception>? errorCallback)
    {
        try
        {
            var result = await task;
            if (CompletedCallback != null)
            {
                CompletedCallback(result);
            }
        }
        catch (Exception ex)
        {
            errorCallback?.Invoke(ex);
        }
    }
    
    public static async void Await<T>(this Task<T> task, 
        Action<T>? CompletedCallback, 
        Action<Exception>? errorCallback, 
        Action<OperationCanceledException>? CancelledCallback)
    {
        // OperationCanceledException is caught first, so cancelled tasks, including
        // TaskCanceledException, go to CancelledCallback. The other two overloads send
        // cancellation to errorCallback.
        try
        {
            var result = await task;
            if (CompletedCallback != null)
            {
                CompletedCallback(result);
            }
        }
        catch (OperationCanceledException ex)
        {
            CancelledCallback?.Invoke(ex);
        }
        catch (Exception ex)
        {
            errorCallback?.Invoke(ex);
        }
    }
}
