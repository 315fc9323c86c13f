// Stands in for the FIT SDK file MemoGlobEncoder.java.
