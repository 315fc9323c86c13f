// Stands in for the FIT SDK file FileUtil.java.
