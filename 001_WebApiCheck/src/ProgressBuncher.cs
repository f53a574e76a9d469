/*
 * Combines the progress of several named files into one ratio weighted by file size. Each file is
 * registered once with addElm and updated with setElmProgress, and the Progress getter sums over
 * all entries.
 */
using System;
using System.Collections.Generic;

public class ProgressBuncher
{
    internal class Queue
    {
        public int FileSize { get; private set; }
        public bool IsAboutSize { get; private set; }
        public float Progress { get; internal set; }

        public Queue(int fileSize, bool isAboutSize)
        {
            this.FileSize = fileSize;
            this.IsAboutSize = isAboutSize;
            this.Progress = 0.0f;
        }
    }


    private Dictionary<string, Queue> nameQueue_;

    public float Progress
    {
        get
        {
            int allSize = 0;
            int doneSize = 0;

            foreach (KeyValuePair<string, Queue> pair in this.nameQueue_)
            {
                Queue q = pair.Value;

                allSize += q.FileSize;
                // The finished size is truncated per file, so 1000 bytes at 0.25 counts as 250.
                doneSize += (int)((float)q.FileSize * q.Progress);
            }

            // The result is 1 when nothing is registered, when the sizes sum to zero, or when the
            // work is done. For example, sizes 100 and 300 at progress 1 and 0 give 100/400 =
            // 0.25.
            if (allSize <= 0 || allSize <= doneSize)
            {
                return 1.0f;
            }

            return (float)((double)doneSize / (double)allSize);
        }
    }

    public ProgressBuncher()
    {
        this.nameQueue_ = new Dictionary<string, Queue>();
    }

    public bool addElm(string fileName, int fileSize, bool isAboutSize = false)
    {
        // A duplicate name is rejected with false, and the existing entry is kept unchanged.
        if (this.nameQueue_.ContainsKey(fileName))
        {
            // エラー
            return false;
        }
        this.nameQueue_.Add(fileName, new Queue(fileSize, isAboutSize));
        return true;
    }

    public bool setElmProgress(string fileName, float progress)
    {
        // An unknown name returns false and stores nothing.
        if (!this.nameQueue_.ContainsKey(fileName))
        {
            // エラー
            return false;
        }
        this.nameQueue_[fileName].Progress = progress;
        return true;
    }
}
