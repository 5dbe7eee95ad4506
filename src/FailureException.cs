using System;
namespace App.Barcodes { public class FailureException : Exception { public FailureException(string message) : base(message) { } } }
