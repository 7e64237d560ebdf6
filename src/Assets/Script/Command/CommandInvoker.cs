/*
 * Runs Command objects and calls its onFinished when a finish leaves the command list empty. A
 * command reports its finish through ExcecuteTemplate, either right after Excecute or later by
 * calling FinishCommand itself.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CommandInvoker 
{
    public List<Command> commands;
    private Action onFinished;

    public CommandInvoker(Action onFinished) {
        this.commands = new List<Command>();
        this.onFinished = onFinished;
    }

    ~CommandInvoker() {
        for (int i = 0; i < commands.Count; i++) commands[i] = null;
        commands.Clear();
        onFinished = null;
    }

    public void AddCommand(Command command)
    {
        commands.Add(command);
    }

    public void RemoveCommand(Command command) {
        commands.Remove(command);
    }

    public void ExcecuteAll() 
    {
        // The loop runs backwards because commands that finish at once remove themselves, which
        // would shift the later indices in a forward loop.
        for(int i = commands.Count - 1; i >= 0; i--)
            commands[i].ExcecuteTemplate(OnExcecuteFinishEvent);
    }

    public void Excecute(Command command) {
        command.ExcecuteTemplate(OnExcecuteFinishEvent);
    }

    void OnExcecuteFinishEvent(Command command) {
        commands.Remove(command);

        if (commands.Count < 1 && onFinished != null) {
            onFinished();
        }
    }
}
