/*
 * Provides a worker whose Run method returns without doing anything.
 */
namespace App.Barcodes
{
    public class NoOpWorker
    {
        public void Run()
        {

        }
    }
}
