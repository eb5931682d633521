/*
 * Prints a few task-builder resource texts, one composite format filled with 2, and the
 * placeholder icon's size, then switches the resource culture to fr-FR and prints a text under it.
 */
using System;
using System.Globalization;
using AutoMate.Resources.TaskBuilder;

class Program
{
    static void Main()
    {
        Console.WriteLine(TaskBuilderResources.CommonAdd);
        Console.WriteLine(TaskBuilderResources.DialogDeleteFunctionTitle);
        Console.WriteLine(TaskBuilderResources.HintEnterAComment);
        Console.WriteLine(string.Format(TaskBuilderResources.DocumentUntitledN_f, 2));
        Console.WriteLine("InvalidStepIcon: " + TaskBuilderResources.InvalidStepIcon.Size);

        // Culture is a static property, so this choice stays in effect for every later resource
        // lookup in the process.
        TaskBuilderResources.Culture = CultureInfo.GetCultureInfo("fr-FR");
        Console.WriteLine("fr-FR: " + TaskBuilderResources.CommonCancel);
    }
}
