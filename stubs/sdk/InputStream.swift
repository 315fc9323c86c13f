// Stands in for the FIT SDK file InputStream.swift.
